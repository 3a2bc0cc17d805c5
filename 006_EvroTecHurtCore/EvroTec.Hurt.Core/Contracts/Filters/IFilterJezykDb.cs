/*
 * Narrows language queries by id, name, symbol and culture.
 */
namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterJezykDb
    {
        IFilterJezykDb FilterByIds(params int[] ids);

        IFilterJezykDb FilterByName(string name);

        IFilterJezykDb FilterBySymbol(string symbol);

        IFilterJezykDb FilterByCulture(string culture);
    }
}
