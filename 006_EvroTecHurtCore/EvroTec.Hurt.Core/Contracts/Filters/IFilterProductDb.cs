/*
 * Narrows product queries by id, EAN, features, activity, creation date, type, photo, new-mail
 * flag and stock. Each method returns the filter, so criteria chain.
 */
using EvroTec.Hurt.Model.Enums;
using System;

namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterProductDb
    {
        IFilterProductDb ProductsIdsEquals(long[] productIds);

        IFilterProductDb WithEan();

        /// <summary>
        /// Any, All and NotAny variants take feature ids; only the Any variant uses params.
        /// </summary>
        IFilterProductDb CechyMustHaveAny(params long[] cechyIds);

        IFilterProductDb OnlyActive();

        /// <summary>
        /// The comparer sets how the stored creation date relates to date.
        /// </summary>
        IFilterProductDb CreateDate(DateTime date, ComparerEnum eqalParam);

        IFilterProductDb CechyMustHaveAll(long[] cechyIds);

        IFilterProductDb CechyMustNotHaveAny(long[] cechyIds);

        IFilterProductDb TypMustBe(TypProduktu[] typ);

        IFilterProductDb PhotoMustHave();

        IFilterProductDb SentInNewMail();

        IFilterProductDb SentNotInNewMail();

        /// <summary>
        /// warehouseIds defaults to null in each stock method, so callers may omit it.
        /// </summary>
        IFilterProductDb OnStock(int[] warehouseIds = null);
        /// <summary>
        /// The multiplier defaults to 1m.
        /// </summary>
        IFilterProductDb OnStockMoreThanMinLevel(decimal multipleMinLevelProduct = 1m, int[] warehouseIds = null);
        /// <summary>
        /// minimalStock defaults to 0.
        /// </summary>
        IFilterProductDb NotOnStock(int[] warehouseIds = null, int minimalStock = 0);
        IFilterProductDb OnStockMoreThan(decimal minQty, int[] warehouseIds = null);
    }
}
