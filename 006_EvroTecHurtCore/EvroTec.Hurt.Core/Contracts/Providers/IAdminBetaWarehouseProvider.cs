/*
 * Declares the admin contract for warehouses: a filtered table and the step that turns a table
 * filter model into a warehouse filter.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Warehouse;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IAdminBetaWarehouseProvider
    {
        AdminBetaObjectTable<AdminBetaWarehouseTableModel> GetFilteredAndOrderedWarehouseAdminTable(AdminBetaWarehouseTableFilter tableFilterModel, ClientLightDto requestingClient);

        /// <summary>
        /// Takes an IFilterWarehouseDb and returns one, so the table filter fields can be applied
        /// onto the chainable filter.
        /// </summary>
        IFilterWarehouseDb BuildWarehouseTableFilter(IFilterWarehouseDb filterAction, AdminBetaWarehouseTableFilter tableFilterModel);
    }
}
