/*
 * Declares coupon-product links addressed by a coupon id and a product id. Create takes only the
 * coupon id besides the DTO, while update, remove and single lookup take both ids.
 */
using EvroTec.Hurt.Model.AdminBeta.Coupon;
using EvroTec.Hurt.Model.Contracts.AdminBeta;
using EvroTec.Hurt.Model.Contracts.DTOs.Coupon;

namespace EvroTec.Hurt.Core.Contracts.Providers.Coupon
{
    public interface ICouponProductProvider
    {
        void UpdateCouponProduct(CouponProductDto couponProductDto, long couponId, long productId);
        void CreateCouponProduct(CouponProductDto couponProductDto, long couponId);
        void RemoveCouponProduct(long couponId, long productId);
        /// <summary>
        /// Returns one CouponProductAdmin object for the coupon rather than a list.
        /// </summary>
        CouponProductAdmin GetCouponProductsByCouponId(long couponId);
        CouponProductDto GetSingleCouponProduct(long couponId, long productId);
    }
}
