/*
 * Contract for per-client settings of admin object tables, each selected by an
 * AdminBetaObjectTableType: which columns are shown, which columns the client picked, saving that
 * choice as property names, saving rows per page, and a generic builder of the table itself.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Model.AdminBeta.Order;
using EvroTec.Hurt.Model.AdminBeta.Order.OrderProduct;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IAdminObjectTableProvider
{
    AdminBetaObjectTableHeadingsToShow GetColumnsToShow(AdminBetaObjectTableType typeEnum, IKlient client);

    List<AdminBetaObjectTableColumn> GetShownColumnsDefinedByClient(AdminBetaObjectTableType typeEnum, IKlient client);

    void SetShownColumns(AdminBetaObjectTableType typeEnum, string[] propertyNames,
        IKlient client);

    /// <summary>
    /// Generic over row and filter types; the constraints require the row model to derive from
    /// AdminBetaObjectTableModel and the filter model from AdminBetaObjectTableFilter.
    /// </summary>
    AdminBetaObjectTable<TTableModel> GetTableModel<TTableModel, TTableFilterModel>(
        AdminBetaObjectTableType tableTypeEnum, TTableFilterModel tableFilterModel, IKlient client)
        where TTableModel : AdminBetaObjectTableModel
        where TTableFilterModel : AdminBetaObjectTableFilter;

    void SetRowsPerPage(AdminBetaObjectTableType typeEnum, int rowsPerPage, IKlient client);
}
