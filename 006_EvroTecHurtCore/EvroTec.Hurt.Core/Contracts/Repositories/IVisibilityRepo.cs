/*
 * Manages visibility records and the client categories tied to them. It offers single and
 * type-based reads, add, update and bulk delete by IDs, plus an admin table query that reports a
 * row count.
 */
using System;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Visibility;
using EvroTec.Hurt.Model.Contracts.DTOs.Visibility;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface IVisibilityRepo
    {
        VisibilityDto GetSingle( long id );
        /// <summary>
        /// Narrows the result by a type given as a string.
        /// </summary>
        List<VisibilityDto> GetAll( string type );
        void DeleteVisibilities( IList<long> visibilitiesId );

        /// <summary>
        /// The filter Action is nullable and defaults to null, so callers may omit it.
        /// </summary>
        ClientCategoriesVisibilityDto[] GetAllClientCategoryVisibilities(
            Action<IFilterClientCategoriesVisiblityDb>? filterAction = null );

        void UpdateClientCategoryVisibilities( ClientCategoriesVisibilityDto[] clientCategoriesVisibilityDto );

        Dictionary<string, string> GetClientCategoryDictionary();
        void AddVisibility( VisibilityDto visibility );
        void UpdateVisibility( VisibilityDto visibility );

        AdminBetaVisibilityTableModel[] GetFilteredAndOrderedVisibilityAdminTable(
            Action<IFilterClientCategoriesInVisibilitiesDb> filterAction,
            AdminBetaObjectTable<AdminBetaVisibilityTableModel> tableModel,
            AdminBetaVisibilityTableFilter tableFilterModel, out int allRowsCount );
    }
}
