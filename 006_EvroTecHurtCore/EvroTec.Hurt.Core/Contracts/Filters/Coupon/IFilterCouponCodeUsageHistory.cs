/*
 * Fluent filter contract for coupon code usage history. It filters by client, by coupon code, or
 * by usage date, given either as a range string or as a date with a comparison mode.
 */
using System;

namespace EvroTec.Hurt.Core.Contracts.Filters.Coupon
{
    public interface IFilterCouponCodeUsageHistory
    {
        IFilterCouponCodeUsageHistory FilterByClientIds(params long[] clientIds);
        IFilterCouponCodeUsageHistory FilterByCouponCodes(params string[] couponCodes);
        IFilterCouponCodeUsageHistory FilterByUsageDate(string dateRange);
        IFilterCouponCodeUsageHistory FilterByUsageDate(DateTime usageDate, ComparerEnum comparer);
    }
}
