/*
 * Outcome for one imported coupon code. Each value has a Polish FriendlyName label for display.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums.Coupon
{
    public enum CouponCodeImportStatus
    {
        [FriendlyName("Pomyślnie dodano")]
        AddSuccess,

        [FriendlyName("Pomyślnie zaktualizowano")]
        UpdateSuccess,

        [FriendlyName("Błąd podczas dodawania")]
        AddFail,

        [FriendlyName("Błąd podczas aktualizowania")]
        UpdateFail,

        [FriendlyName("Błędne dane wejściowe")]
        InvalidInputData,

        /// <summary>
        /// The code is already assigned to a different coupon.
        /// </summary>
        [FriendlyName("Kod przypisany do innego kuponu")]
        OtherCouponAssigned
    }
}
