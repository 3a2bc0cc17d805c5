/*
 * Declares how a coupon's product links and product features are stored. Bulk create and remove
 * are driven by a whole CouponDto, while single create, update, remove and read work on a
 * CouponProductDto keyed by coupon id and product id.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Coupon;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface ICouponProductRepo
    {
        void RemoveCouponsProducts(CouponDto couponDto);
        void CreateCouponsProducts(CouponDto couponDto);
        void RemoveCouponsProductFeatures(CouponDto couponDto);
        void CreateCouponsProductFeatures(CouponDto couponDto);
        void UpdateCouponProduct(CouponProductDto couponProductDto);
        void CreateCouponProduct(CouponProductDto couponProductDto);
        void RemoveCouponProduct(long couponId, long productId);
        /// <summary>
        /// Returns a CouponDto, the same type the bulk create and remove calls take.
        /// </summary>
        CouponDto GetCouponProductsByCouponId(long couponId);
        CouponProductDto GetSingleCouponProduct(long couponId, long productId);
    }
}
