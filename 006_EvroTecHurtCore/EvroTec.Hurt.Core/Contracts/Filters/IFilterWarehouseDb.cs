/*
 * Declares a chainable warehouse filter: each method returns the filter interface, so criteria can
 * be strung together in one expression.
 */
namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterWarehouseDb
    {
        /// <summary>
        /// Takes any number of ids through params, so one call can pass a single id, several ids or
        /// an array.
        /// </summary>
        IFilterWarehouseDb FilterById(params int[] id);
        IFilterWarehouseDb FilterBySymbol(string symbol);
        IFilterWarehouseDb FilterByName(string name);
        IFilterWarehouseDb FilterByImportFromErp(bool importFromErp);
    }
}
