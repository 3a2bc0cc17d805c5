/*
 * Records one use of a coupon code by one client at a given date.
 */
using System;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Coupon
{
    public class CouponCodeUsageHistoryDto
    {
        public string Code { get; set; }

        public long ClientId { get; set; }

        public DateTime UsageDate { get; set; }
    }
}
