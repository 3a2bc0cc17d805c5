/*
 * Deletes expired coupons that no longer have any codes, using one SQL statement; the other coupon
 * operations throw NotSupportedException. A coupon qualifies only after all of its CouponCode rows
 * are gone. Running CouponCodeProvider.RemoveInvalidCouponCodes first, which deletes used one-time
 * codes and expired codes, can therefore let more coupons be removed.
 */
using System;
using System.Collections.Generic;
using ServiceStack.OrmLite;
using EvroTec.Hurt.Core.Contracts.Providers.Coupon;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model.Contracts.DTOs.Coupon;

namespace EvroTec.Hurt.Core.Providers.Coupon
{
    /// <summary>
    /// Kupony (tabela Coupon).
    /// </summary>
    public class CouponProvider : ICouponProvider
    {
        private readonly IDaneDostep daneDostep;

        public CouponProvider(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        /// <summary>
        /// Usuwa kupony bez kodów, których ważność skończyła się ponad expiredDays dni temu.
        /// </summary>
        public void RemoveInvalidCoupons(int expiredDays)
        {
            // The cutoff is the local time now minus expiredDays. With expiredDays 30, a coupon
            // that ended 31 days ago is deleted and one that ended 29 days ago is kept. A NULL
            // EndDate never satisfies the comparison, so such coupons stay. A negative expiredDays
            // moves the cutoff into the future.
            daneDostep.DbORM.ExecuteSql(
                "DELETE FROM Coupon WHERE EndDate < @granica AND NOT EXISTS (SELECT 1 FROM CouponCode cc WHERE cc.CouponId = Coupon.Id)",
                new { granica = DateTime.Now.AddDays(-expiredDays) });
        }

        #region Niewołane przez zadania tego wydania

        long ICouponProvider.CreateCoupon(CouponDto couponDto) => throw new NotSupportedException();
        void ICouponProvider.RemoveCoupon(long couponId) => throw new NotSupportedException();
        void ICouponProvider.UpdateCoupon(long couponId, CouponDto couponDto) => throw new NotSupportedException();
        CouponDto ICouponProvider.GetSingleCoupon(long couponId, bool withIncludes) => throw new NotSupportedException();
        List<CouponDto> ICouponProvider.GetInvalidCoupons(int expiredDays) => throw new NotSupportedException();

        #endregion
    }
}
