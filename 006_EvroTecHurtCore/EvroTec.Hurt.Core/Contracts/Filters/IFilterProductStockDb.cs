/*
 * Limits stock rows to the warehouse ids passed as parameters.
 */
namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterProductStockDb
    {
        IFilterProductStockDb WhereWarehouseIdIn(params int[] ids);
    }
}
