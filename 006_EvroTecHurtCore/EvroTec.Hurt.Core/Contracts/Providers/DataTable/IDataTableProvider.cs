/*
 * Declares helpers for API datatables, typed by a DatatableBaseApiModel subtype.
 */
using EvroTec.Hurt.Model.Api;
using EvroTec.Hurt.Model.Web;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers.DataTable
{
    public interface IDataTableProvider
    {
        /// <summary>
        /// Builds RemoteSimpleDatatablesColumn entries for the model type from PropertisZNaglowkiem
        /// headers.
        /// </summary>
        RemoteSimpleDatatablesColumn[] GetApiDataTableColumns<TDataTableApiModel>(PropertisZNaglowkiem[] headers) where TDataTableApiModel : DatatableBaseApiModel;
        /// <summary>
        /// Returns a string-to-string dictionary for the model type, narrowed by keyFilter and
        /// valueFilter.
        /// </summary>
        Dictionary<string, string> GetApiDatatablePropertiesDictionary<TDataTableApiModel>(List<string> keyFilter, string valueFilter) where TDataTableApiModel : DatatableBaseApiModel;
    }
}
