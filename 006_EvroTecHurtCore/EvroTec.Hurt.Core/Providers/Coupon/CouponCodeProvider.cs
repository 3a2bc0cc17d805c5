using System;
using System.Collections.Generic;
using ServiceStack.OrmLite;
using EvroTec.Hurt.Core.Contracts.Providers.Coupon;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Contracts.DTOs.Coupon;
using EvroTec.Hurt.Model.Exceptions;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Providers.Coupon
{
    /// <summary>
    /// Kody kuponów (tabela CouponCode). Kod obowiązuje do swojej daty końca, a bez niej do daty końca kuponu.
    /// </summary>
    public class CouponCodeProvider : ICouponCodeProvider
    {
        private readonly IDaneDostep daneDostep;

        public CouponCodeProvider(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        /// <summary>
        /// Usuwa kody niepoprawne: jednorazowe już użyte oraz te, których ważność skończyła się ponad expiredDays dni temu.
        /// </summary>
        public void RemoveInvalidCouponCodes(int expiredDays)
        {
            daneDostep.DbORM.ExecuteSql(
                @"DELETE FROM CouponCode WHERE (OneTimeUse = 1 AND IsUsed = 1)
                  OR COALESCE(EndDate, (SELECT c.EndDate FROM Coupon c WHERE c.Id = CouponCode.CouponId)) < @granica",
                new { granica = DateTime.Now.AddDays(-expiredDays) });
        }

        /// <summary>
        /// Kod kuponu podany w koszyku musi istnieć, nie być zużytym kodem jednorazowym i obowiązywać (do daty końca kodu,
        /// a bez niej do daty końca kuponu); inaczej finalizacja koszyka jest przerywana wyjątkiem.
        /// </summary>
        public void CheckCouponAvailabilityDuringBasketFinalization(IKoszykiBLL basket, IKlient requestedClient)
        {
            if (string.IsNullOrEmpty(basket.CouponCode))
            {
                return;
            }

            var dostepny = daneDostep.DbORM.SqlScalar<long>(
                @"SELECT COUNT(*) FROM CouponCode cc LEFT JOIN Coupon c ON c.Id = cc.CouponId
                  WHERE cc.Code = @kod AND NOT (cc.OneTimeUse = 1 AND cc.IsUsed = 1) AND COALESCE(cc.EndDate, c.EndDate, @teraz) >= @teraz",
                new { kod = basket.CouponCode, teraz = DateTime.Now });
            if (dostepny == 0)
            {
                throw new ImpossibleOperationException(basket.CouponCode, "CouponCode", $"Kod kuponu {basket.CouponCode} nie istnieje, został już użyty albo stracił ważność.");
            }
        }

        #region Niewołane przez zadania tego wydania

        string ICouponCodeProvider.CreateCouponCode(CouponCodeDto couponCodeDto, long couponId) => throw new NotSupportedException();
        void ICouponCodeProvider.RemoveCouponCode(string couponCode) => throw new NotSupportedException();
        string ICouponCodeProvider.UpdateCouponCode(string couponCode, CouponCodeDto couponCodeDto) => throw new NotSupportedException();
        CouponCodeDto ICouponCodeProvider.GetSingleCouponCode(string couponCode, bool withIncludes) => throw new NotSupportedException();
        List<CouponCodeDto> ICouponCodeProvider.GetCouponCodesByCouponId(long couponId) => throw new NotSupportedException();
        bool ICouponCodeProvider.GetCouponCodeAvailability(string couponCode) => throw new NotSupportedException();
        void ICouponCodeProvider.RemoveUsedCouponCodesByCouponId(long couponId) => throw new NotSupportedException();
        CouponCodeDto ICouponCodeProvider.GetCouponCodeForCurrentClient(string couponCode, IKlient client) => throw new NotSupportedException();
        List<CouponCodeDto> ICouponCodeProvider.GetInvalidCouponCodes(long couponId, int expiredDays) => throw new NotSupportedException();
        bool ICouponCodeProvider.IsCouponCodeValidForCurrentClient(string couponCode, IKlient client) => throw new NotSupportedException();

        #endregion
    }
}
