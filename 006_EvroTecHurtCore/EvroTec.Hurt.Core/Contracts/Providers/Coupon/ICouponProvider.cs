/*
 * Declares coupon records addressed by a long id: create returns the id, which update, remove and
 * single lookup then take.
 */
using EvroTec.Hurt.Model.AdminBeta.Coupon;
using EvroTec.Hurt.Model.Contracts.DTOs.Coupon;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers.Coupon
{
    public interface ICouponProvider
    {
        long CreateCoupon(CouponDto couponDto);
        void RemoveCoupon(long couponId);
        void UpdateCoupon(long couponId, CouponDto couponDto);
        CouponDto GetSingleCoupon(long couponId, bool withIncludes = false);
        /// <summary>
        /// expiredDays is the same int threshold that RemoveInvalidCoupons takes.
        /// </summary>
        List<CouponDto> GetInvalidCoupons(int expiredDays);
        void RemoveInvalidCoupons(int expiredDays);
    }
}
