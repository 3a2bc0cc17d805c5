/*
 * Contract for the admin waybill table: the query returns filtered, ordered
 * AdminBetaWaybillTableModel rows for a client, and the builder applies the table filter model to
 * an IFilterWaybillDb.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Waybill;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IAdminBetaWaybillProvider
{
    AdminBetaObjectTable<AdminBetaWaybillTableModel> GetFilteredAndOrderedWaybillAdminTable(
        AdminBetaWaybillTableFilter tableFilterModel,
        IKlient client);

    IFilterWaybillDb BuildWaybillTableFilter(IFilterWaybillDb filterAction,
        AdminBetaWaybillTableFilter tableFilterModel);
}
