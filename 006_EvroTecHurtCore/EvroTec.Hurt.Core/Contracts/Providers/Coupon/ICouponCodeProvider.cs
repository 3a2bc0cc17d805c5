/*
 * Declares coupon-code operations keyed by the code string: creating codes under a coupon id,
 * updating, removing and looking them up, listing them by coupon, and checking availability and
 * validity for a client. Create and update return a string, and removal and lookup take the code
 * string rather than a numeric id.
 */
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Contracts.DTOs.Coupon;
using EvroTec.Hurt.Model.Interfaces;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers.Coupon
{
    public interface ICouponCodeProvider
    {
        string CreateCouponCode(CouponCodeDto couponCodeDto, long couponId);
        void RemoveCouponCode(string couponCode);
        string UpdateCouponCode(string couponCode, CouponCodeDto couponCodeDto);
        /// <summary>
        /// withIncludes is false when the caller omits it.
        /// </summary>
        CouponCodeDto GetSingleCouponCode(string couponCode, bool withIncludes = false);
        List<CouponCodeDto> GetCouponCodesByCouponId(long couponId);
        bool GetCouponCodeAvailability(string couponCode);
        void RemoveUsedCouponCodesByCouponId(long couponId);
        CouponCodeDto GetCouponCodeForCurrentClient(string couponCode, IKlient client);
        /// <summary>
        /// expiredDays is an int day count, the same input RemoveInvalidCouponCodes takes, so
        /// listing and removal can use one threshold.
        /// </summary>
        List<CouponCodeDto> GetInvalidCouponCodes(long couponId, int expiredDays);
        void RemoveInvalidCouponCodes(int expiredDays);
        bool IsCouponCodeValidForCurrentClient(string couponCode, Model.Interfaces.IKlient client);
        /// <summary>
        /// Takes the basket as IKoszykiBLL together with the requesting IKlient and returns
        /// nothing.
        /// </summary>
        void CheckCouponAvailabilityDuringBasketFinalization(IKoszykiBLL basket, IKlient requestedClient);
    }
}
