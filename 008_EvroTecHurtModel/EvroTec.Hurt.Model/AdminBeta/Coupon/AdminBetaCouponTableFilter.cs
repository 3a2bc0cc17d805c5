/*
 * Lists the filter fields for the coupon table, one nullable property per searchable column, each
 * with a display name and an editor kind.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Enums.Coupon;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Coupon
{
    [FriendlyName("Kupony")]
    public class AdminBetaCouponTableFilter : AdminBetaObjectTableFilter
    {
        [FriendlyName("ID")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public long? Id { get; set; }

        [FriendlyName("Opis")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string? Description { get; set; }

        /// <summary>
        /// The three date filters are strings with the DateRange editor, so the range is held as
        /// text and is not parsed in this class.
        /// </summary>
        [FriendlyName("Data rozpoczęcia")]
        [WymuszonyTypEdytora(TypEdytora.DateRange)]
        public string? StartDate { get; set; }

        [FriendlyName("Data zakończenia")]
        [WymuszonyTypEdytora(TypEdytora.DateRange)]
        public string? EndDate { get; set; }

        [FriendlyName("Data aktualizacji")]
        [WymuszonyTypEdytora(TypEdytora.DateRange)]
        public string? UpdatedOn { get; set; }

        [FriendlyName("Aktywny")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? Active { get; set; }

        /// <summary>
        /// CouponType is filtered as the enum itself, with choices built from its values through
        /// SlownikZEnuma. The table column of the same name holds a string instead.
        /// </summary>
        [FriendlyName("Typ kuponu")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [SlownikZEnuma(typeof(CouponType))]
        public CouponType? CouponType { get; set; }
    }
}
