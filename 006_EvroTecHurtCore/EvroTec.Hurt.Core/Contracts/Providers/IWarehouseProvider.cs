/*
 * Returns warehouses as dictionaries keyed either by an int or by symbol.
 */
using EvroTec.Hurt.Model;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IWarehouseProvider
    {
        Dictionary<int, Magazyn> GetWarehouseDictionary();
        Dictionary<string, Magazyn> GetWarehouseDictionaryBySymbol();
    }
}
