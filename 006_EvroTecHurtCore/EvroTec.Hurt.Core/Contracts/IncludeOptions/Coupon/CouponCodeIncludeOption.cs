/*
 * Holds five settable boolean flags named after coupon-code related data; each starts false, and
 * nothing in this class reads them.
 */
namespace EvroTec.Hurt.Core.Contracts.IncludeOptions.Coupon
{
    public class CouponCodeIncludeOption
    {
        public bool Coupon { get; set; }
        public bool Client { get; set; }
        public bool ClientCategory { get; set; }
        public bool CouponCodeUsageHistory { get; set; }
        public bool CouponWithProducts { get; set; }
    }
}
