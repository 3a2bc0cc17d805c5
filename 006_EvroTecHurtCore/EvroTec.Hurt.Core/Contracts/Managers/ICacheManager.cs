/*
 * Cache operations: clearing the hidden-products cache, clearing one client's product cache, and
 * fetching a price dictionary.
 */
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Interfaces;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Managers
{
  public interface ICacheManager
  {
    void ClearHiddenProductsCache(IList<object> dummyObject = null);

    void WyczyscCacheProduktyKlienta(IKlient klient);

    /// <summary>
    /// Nested dictionary with long keys at both levels and FlatCeny values.
    /// </summary>
    Dictionary<long, Dictionary<long, FlatCeny>> PobierzSlownikCenDlaKlientowIProduktow();
  }
}
