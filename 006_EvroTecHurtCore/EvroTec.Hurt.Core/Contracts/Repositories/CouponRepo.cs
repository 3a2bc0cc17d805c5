/*
 * Declares the repository contract for coupons. Create returns a long id, and the other members
 * remove one coupon or many, update, read one with optional includes, read filtered, fill the
 * admin table with a total row count, and list coupons by an expiredDays count.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Core.Contracts.IncludeOptions.Coupon;
using EvroTec.Hurt.Model.AdminBeta.Coupon;
using EvroTec.Hurt.Model.Contracts.DTOs.Coupon;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface ICouponRepo
    {
        long CreateCoupon(CouponDto couponDto);
        void RemoveCoupon(long couponId);
        /// <summary>
        /// Batch removal takes whole DTOs, whereas RemoveCoupon takes just the id.
        /// </summary>
        void RemoveCoupons(List<CouponDto> couponsDto);
        void UpdateCoupon(CouponDto couponDto);
        AdminBetaCouponTableModel[] GetFilteredAndOrderedCouponAdminTable(Action<IFilterCouponDb> filterAction, AdminBetaObjectTable<AdminBetaCouponTableModel> tableModel, AdminBetaCouponTableFilter tableFilterModel, out int allRowsCount);
        CouponDto GetSingleCoupon(long couponId, CouponIncludeOption couponIncludeOption = null);
        List<CouponDto> GetInvalidCoupons(int expiredDays);
        /// <summary>
        /// Both arguments default to null, so it can be called with none.
        /// </summary>
        List<CouponDto> GetFilteredCoupon(Action<IFilterCouponDb> action = null, CouponIncludeOption couponIncludeOption = null);
    }
}
