/*
 * Narrows price level queries by one int id or an array of them.
 */
namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterPriceLevelDb
    {
        IFilterPriceLevelDb WithId(int id);
        IFilterPriceLevelDb WithIds(int[] ids);
    }
}
