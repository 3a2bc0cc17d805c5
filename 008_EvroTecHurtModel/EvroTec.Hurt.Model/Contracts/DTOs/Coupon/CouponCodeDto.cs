/*
 * One coupon code, tied to its parent coupon by CouponId. It carries optional validity dates,
 * single-use and used flags, optional client or client-category targeting and a CouponCodeTarget
 * value. The loaded coupon and the usage history are optional and may be null.
 */
using EvroTec.Hurt.Model.Enums.Coupon;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Coupon
{
    public class CouponCodeDto
    {
        public string Code { get; set; }

        public long CouponId { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public bool OneTimeUse { get; set; }

        public bool IsUsed { get; set; }

        public long? ClientId { get; set; }

        public long? ClientCategoryId { get; set; }

        public CouponCodeTarget CouponCodeTarget { get; set; }

        public CouponDto? Coupon { get; set; }

        public List<CouponCodeUsageHistoryDto>? CouponCodeUsageHistories { get; set; }

        public bool IsValidated { get; set; }
    }
}
