/*
 * Links a coupon to one product feature by their ids.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Coupon
{
    public class CouponProductFeatureDto
    {

        public long CouponId { get; set; }
        public long ProductFeatureId { get; set; }
    }
}
