/*
 * Contract for the product lines of one order in the admin panel; both the table query and the
 * filter builder take an orderId alongside the table filter model, so each call is bound to a
 * single order.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Order.OrderProduct;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IAdminBetaOrderProductProvider
{
    AdminBetaObjectTable<AdminBetaOrderProductTableModel>
        GetFilteredAndOrderedOrderProductAdminTable(AdminBetaOrderProductTableFilter tableFilterModel, IKlient client,
            long orderId);

    IFilterZamowienieProduktDb BuildOrderProductsTableFilter(IFilterZamowienieProduktDb filterAction,
        AdminBetaOrderProductTableFilter tableFilterModel, long orderId);
}
