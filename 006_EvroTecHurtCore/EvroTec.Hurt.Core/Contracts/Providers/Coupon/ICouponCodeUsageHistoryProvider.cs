/*
 * Declares reads of coupon code usage history, either grouped per coupon code for any number of
 * codes or filtered through an optional filter callback.
 */
using EvroTec.Hurt.Core.Contracts.Filters.Coupon;
using EvroTec.Hurt.Model.Contracts.DTOs.Coupon;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers.Coupon
{
    public interface ICouponCodeUsageHistoryProvider
    {
        Dictionary<string, CouponCodeUsageHistoryDto[]> GetByCouponCodes(params string[] couponCodes);

        CouponCodeUsageHistoryDto[] GetFiltered(Action<IFilterCouponCodeUsageHistory> filterAction = null);
    }
}
