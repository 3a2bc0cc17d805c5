/*
 * Chainable filter for individualization values on basket items, narrowing by individualization
 * ids, basket item ids or a single basket.
 */
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Individualization
{
  public interface IFilterBasketItemIndividulizationValueDb
  {
    /// <summary>
    /// Takes a HashSet, so duplicate ids are already collapsed.
    /// </summary>
    IFilterBasketItemIndividulizationValueDb ByIndividualizationIds(HashSet<int> ids);
    IFilterBasketItemIndividulizationValueDb ByBasketItemIds(HashSet<long> ids);
    IFilterBasketItemIndividulizationValueDb ByBasketId(long basketId);
  }
}
