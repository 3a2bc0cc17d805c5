/*
 * Import results for coupon codes. Each code gets its own status and an optional error text, and
 * the whole file gets one overall outcome.
 */
using EvroTec.Hurt.Model.Enums.Coupon;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Coupon
{
    public class CouponCodeImportStatusModel
    {
        public CouponCodeDto CouponCode { get; set; }
        public CouponCodeImportStatus Status { get; set; }
        public string Error { get; set; }
    }

    public class CouponCodeImportResultModel
    {
        public List<CouponCodeImportStatusModel> CouponCodeImportStatusModels { get; set; }
        public CouponCodeImportResult CouponCodeImportResult { get; set; }
    }
}
