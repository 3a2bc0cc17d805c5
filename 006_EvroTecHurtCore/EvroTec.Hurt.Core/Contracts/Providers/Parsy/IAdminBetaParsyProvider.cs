/*
 * Declares admin-panel Parsy work: a filtered, ordered table for the requesting client and
 * language, and a string dictionary of options for one ParsyType narrowed by key list and value
 * filter.
 */
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using EvroTec.Hurt.Model.AdminBeta.Parsy;
using EvroTec.Hurt.Model.Contracts.AdminModel.Dictionary;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers.Parsy
{
    public interface IAdminBetaParsyProvider
    {
        AdminBetaObjectTable<AdminBetaParsyTableModel> GetFilteredAndOrderedAdminTable(
                       AdminBetaParsyTableFilter tableFilterModel,
                       ClientLightDto requestingClient,
                       int languageId);

        AdminBetaDictionaryStringVsString GetParsyOptions(ParsyType parsyType, List<string> keyFilter, string valueFilter);
    }
}
