/*
 * Links a coupon to a product, with an optional price for that product.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Coupon
{
    public class CouponProductDto
    {

        public long CouponId { get; set; }

        public long ProductId { get; set; }

        public decimal? ProductPrice { get; set; }

    }
}
