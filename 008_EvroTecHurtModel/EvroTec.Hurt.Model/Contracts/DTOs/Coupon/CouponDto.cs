/*
 * A coupon definition: an optional date range, a type, an optional discount target and value,
 * optional quantity and value thresholds, a product-feature matching mode and JSON data. Child
 * lists hold tier prices, products, product features and codes, and each list is nullable.
 * CouponCodeDto points back through CouponId and Coupon, so a fully loaded graph can contain a
 * cycle.
 */
using EvroTec.Hurt.Model.Enums.Coupon;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Coupon
{
    public class CouponDto
    {
        public long Id { get; set; }

        public string? Description { get; set; }

        public DateTime? StartDate { get; set; } 

        public DateTime? EndDate { get; set; }

        public DateTime UpdatedOn { get; set; }
        public bool Active { get; set; }

        public CouponType CouponType { get; set; }

        public DiscountTarget? DiscountTarget { get; set; }

        public decimal? DiscountValue { get; set; }

        public decimal? RequiredQuantity { get; set; }

        public decimal? RequiredValue { get; set; }

        public ProductFeatureMatchingMode ProductFeatureMatchingMode { get; set; }

        public string? JsonValue { get; set; }

        public List<CouponTierPriceDto>? TierPrices { get; set; }
        public List<CouponProductDto>? CouponsProducts { get; set; }
        public List<CouponProductFeatureDto>? CouponsProductFeatures { get; set; }
        public List<CouponCodeDto>? CouponsCodes { get; set; }
        public bool IsValidated { get; set; }
    }
}
