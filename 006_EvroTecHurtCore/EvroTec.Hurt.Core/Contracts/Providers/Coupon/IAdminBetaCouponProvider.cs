/*
 * Declares the admin coupon table, filtered and ordered for the requesting client, and the step
 * that turns its filter model into an IFilterCouponDb.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Coupon;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers.Coupon
{
    public interface IAdminBetaCouponProvider
    {
        AdminBetaObjectTable<AdminBetaCouponTableModel> GetFilteredAndOrderedCouponAdminTable(AdminBetaCouponTableFilter tableFilterModel, IKlient client);
        /// <summary>
        /// Receives and returns an IFilterCouponDb, built from the given table filter model.
        /// </summary>
        IFilterCouponDb BuildCouponTableFilter(IFilterCouponDb filterAction, AdminBetaCouponTableFilter tableFilterModel);
    }
}
