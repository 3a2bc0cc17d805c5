/*
 * Declares a lookup of product features for any number of coupon ids, returned as arrays grouped
 * per coupon id.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Coupon;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers.Coupon
{
    public interface ICouponProductFeatureProvider
    {
        Dictionary<long, CouponProductFeatureDto[]> GetCouponsProductFeatures(params long[] couponIds);
    }
}
