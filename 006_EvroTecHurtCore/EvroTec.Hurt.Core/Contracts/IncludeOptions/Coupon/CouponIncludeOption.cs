/*
 * Holds four settable boolean flags named after coupon-related data; each defaults to false and
 * the class contains no logic.
 */
namespace EvroTec.Hurt.Core.Contracts.IncludeOptions.Coupon
{
    public class CouponIncludeOption
    {
        public bool CouponCode { get; set; }
        public bool CouponCodeWithoutClient { get; set; }
        public bool CouponsProducts { get; set; }
        public bool CouponsProductFeatures { get; set; }
    }
}
