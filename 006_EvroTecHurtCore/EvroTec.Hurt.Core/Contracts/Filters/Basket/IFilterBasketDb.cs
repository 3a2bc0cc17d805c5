/*
 * Narrows basket queries by id, client, name, status, acceptance, item count and address text;
 * each method returns the same filter, so criteria chain.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Contracts.Filters.Basket
{
    public interface IFilterBasketDb
    {
        IFilterBasketDb ByIds(params long[] ids);
        IFilterBasketDb ByClientIds(params long[] ids);
        IFilterBasketDb ByName(string name);
        IFilterBasketDb ByModificationDateRange(string dateRange);
        IFilterBasketDb ByInAcceptance(bool inAcceptance);

        IFilterBasketDb ByStatuses(params StatusKoszyka[] statuses);
        /// <summary>
        /// The comparer sets how the stored item count relates to count, so one method serves every
        /// relation ComparerEnum offers.
        /// </summary>
        IFilterBasketDb ByItemsQuantity(int count, ComparerEnum comparer);

        IFilterBasketDb ByAddressPhrase(string addressPhrase);
    }
}
