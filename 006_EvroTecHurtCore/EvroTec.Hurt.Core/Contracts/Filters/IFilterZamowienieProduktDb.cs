/*
 * Narrows order line queries by product, unit, date range, line type and order.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterZamowienieProduktDb
    {
        IFilterZamowienieProduktDb FilterByProductId(long productId);

        IFilterZamowienieProduktDb FilterByUnitId(long unitId);

        /// <summary>
        /// The date range is passed as one string.
        /// </summary>
        IFilterZamowienieProduktDb FilterByAddProductDateRange(string dateRange);

        IFilterZamowienieProduktDb FilterByPositionType(TypPozycjiZamowienia positionType);

        IFilterZamowienieProduktDb FilterByOrderId(long orderId);
    }
}
