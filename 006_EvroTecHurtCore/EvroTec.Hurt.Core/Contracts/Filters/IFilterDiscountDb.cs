/*
 * Fluent filter for discounts, by admin-added flag or by a set of ids.
 */
namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterDiscountDb
    {
        IFilterDiscountDb AddedInAdmin(bool addedInAdmin);
        IFilterDiscountDb IdIn(params long[] id);
    }
}
