/*
 * Narrows basket item queries by basket, product data, item type, quantity and dates; each method
 * returns the same filter so calls chain.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Contracts.Filters.Basket
{
    public interface IFilterBasketItemDb
    {
        IFilterBasketItemDb ByBasketIds(params long[] ids);
        IFilterBasketItemDb ByProductIds(params long[] ids);
        IFilterBasketItemDb ByProductName(string name);
        IFilterBasketItemDb ByProductCode(string code);
        IFilterBasketItemDb ByProductEan(string ean);

        IFilterBasketItemDb ByItemTypes(params TypPozycjiKoszyka[] itemTypes);
        IFilterBasketItemDb ByProductDescription(string description);
        /// <summary>
        /// Quantity is decimal, so fractional amounts can be compared; the comparer picks the
        /// relation.
        /// </summary>
        IFilterBasketItemDb ByQuantity(decimal quantity, ComparerEnum comparer);
        /// <summary>
        /// The range arrives as one string, so its format must match what the implementation
        /// parses; the same holds for ByAddedDateRange.
        /// </summary>
        IFilterBasketItemDb ByModificationDateRange(string dateRange);
        IFilterBasketItemDb ByAddedDateRange(string dateRange);
    }
}
