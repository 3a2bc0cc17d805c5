/*
 * Declares the repository contract for coupon codes, each identified by its string code rather
 * than a numeric id. It creates, updates and removes one code or many, and checks availability. It
 * reads codes for the admin table, as CSV models, by coupon id, by codes or by filter. It also
 * lists codes selected by a coupon id and an expiredDays count. Most reads take an optional
 * CouponCodeIncludeOption to choose which related data is loaded.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Core.Contracts.IncludeOptions.Coupon;
using EvroTec.Hurt.Model.AdminBeta.Coupon.Code;
using EvroTec.Hurt.Model.Contracts.CSVModels;
using EvroTec.Hurt.Model.Contracts.DTOs.Coupon;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface ICouponCodeRepo
    {
        /// <summary>
        /// Returns a string code, the same type of key that RemoveCouponCode and
        /// GetSingleCouponCode take.
        /// </summary>
        string CreateCouponCode(CouponCodeDto couponCodeDto);
        void RemoveCouponCode(string couponCode);
        void RemoveCouponCodes(string[] codes);
        string UpdateCouponCode(CouponCodeDto couponCodeDto);

        AdminBetaCouponCodeTableModel[] GetFilteredAndOrderedCouponCodeAdminTable(Action<IFilterCouponCodeDb> filterAction, AdminBetaObjectTable<AdminBetaCouponCodeTableModel> tableModel, AdminBetaCouponCodeTableFilter tableFilterModel, out int allRowsCount, CouponCodeIncludeOption couponCodeIncludeOption = null);
        List<CouponCodeCsvModel> GetAdminBetaCouponCodeCsvImportModels(Action<IFilterCouponCodeDb> filters);
        CouponCodeDto GetSingleCouponCode(string couponCode, CouponCodeIncludeOption couponCodeIncludeOption = null);
        List<CouponCodeDto> GetCouponCodesByCouponId(long couponId, CouponCodeIncludeOption couponCodeIncludeOption = null);
        /// <summary>
        /// The include option comes first and has a default, because params codes must be the last
        /// parameter. A caller passing codes positionally must first pass an include option or
        /// null, for example GetCouponCodesByCodes(null, "A", "B").
        /// </summary>
        List<CouponCodeDto> GetCouponCodesByCodes(CouponCodeIncludeOption couponCodeIncludeOption = null, params string[] codes);
        bool GetCouponCodeAvailability(string couponCode);
        List<CouponCodeDto> GetFilteredCouponCodes(Action<IFilterCouponCodeDb> action = null, CouponCodeIncludeOption couponCodeIncludeOption = null);
        /// <summary>
        /// couponId may be null; expiredDays is an int count of days.
        /// </summary>
        List<CouponCodeDto> GetInvalidCouponCodes(long? couponId, int expiredDays);
        /// <summary>
        /// Takes the same arguments as GetInvalidCouponCodes but returns only the string keys.
        /// </summary>
        string[] GetInvalidCouponCodesPrimaryKeys(long? couponId, int expiredDays);
    }
}
