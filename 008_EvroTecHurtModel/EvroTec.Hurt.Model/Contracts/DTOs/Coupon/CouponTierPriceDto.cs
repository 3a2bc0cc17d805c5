/*
 * One tier, pairing an order value with a discount value.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Coupon
{
    public class CouponTierPriceDto
    {
        public decimal OrderValue { get; set; }

        public decimal Discount { get; set; }
    }
}
