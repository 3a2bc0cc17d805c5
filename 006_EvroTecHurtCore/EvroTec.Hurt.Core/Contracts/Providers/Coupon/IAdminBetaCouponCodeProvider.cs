/*
 * Declares the admin coupon-code table for one coupon: a filtered, ordered table, CSV model rows
 * built from the same filter model, and the step that turns that filter model into an
 * IFilterCouponCodeDb.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Coupon.Code;
using EvroTec.Hurt.Model.Contracts.CSVModels;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers.Coupon
{
    public interface IAdminBetaCouponCodeProvider
    {
        AdminBetaObjectTable<AdminBetaCouponCodeTableModel> GetFilteredAndOrderedCouponCodeAdminTable(AdminBetaCouponCodeTableFilter tableFilterModel, IKlient client, long couponId);
        List<CouponCodeCsvModel> GetAdminBetaCouponCodeCsvImportModels(AdminBetaCouponCodeTableFilter tableFilterModel, long couponId);
        /// <summary>
        /// Receives and returns an IFilterCouponCodeDb; the table filter model and coupon id are
        /// the inputs the result is built from.
        /// </summary>
        IFilterCouponCodeDb BuildCouponCodeTableFilter(IFilterCouponCodeDb filterAction, AdminBetaCouponCodeTableFilter tableFilterModel, long couponId);
    }
}
