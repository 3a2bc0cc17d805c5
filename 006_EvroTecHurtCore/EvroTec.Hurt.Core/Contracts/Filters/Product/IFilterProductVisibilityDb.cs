/*
 * Fluent filter contract for product visibility rules. It matches on rule id or ids, visibility
 * type, client or client category, product, product category or feature, and the synchronized
 * flag.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Contracts.Filters.Product
{
    public interface IFilterProductVisibilityDb
    {
        IFilterProductVisibilityDb WhereIdEquals(long id);
        /// <summary>
        /// Takes a plain array rather than params, so callers must build the array themselves.
        /// </summary>
        IFilterProductVisibilityDb WhereIdContains(long[] ids);
        IFilterProductVisibilityDb WhereVisibilityTypeEquals(TypWidocznosci visibilityType);
        IFilterProductVisibilityDb WhereClientIdEquals(long clientId);
        IFilterProductVisibilityDb WhereClientCategoryIdEquals(long clientCategory);
        IFilterProductVisibilityDb WhereProductIdEquals(long productId);
        IFilterProductVisibilityDb WhereProductCategoryIdEquals(long productCategoryId);
        IFilterProductVisibilityDb WhereProductFeatureIdEquals(long productFeatureId);
        IFilterProductVisibilityDb WhereSynchronizedEquals(bool synchronized);

    }
}
