/*
 * Gives the filter fields for the coupon code table. Each property is nullable, so it can hold no
 * value, and each carries a display name and an editor kind.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Coupon.Code
{
    [FriendlyName("Kody kuponu")]
    public class AdminBetaCouponCodeTableFilter : AdminBetaObjectTableFilter
    {
        [FriendlyName("Kod")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string? Code { get; set; }

        [FriendlyName("Data rozpoczęcia")]
        [WymuszonyTypEdytora(TypEdytora.DateRange)]
        public string? StartDate { get; set; }

        [FriendlyName("Data zakończenia")]
        [WymuszonyTypEdytora(TypEdytora.DateRange)]
        public string? EndDate { get; set; }

        [FriendlyName("Jednorazowy")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? OneTimeUse { get; set; }

        [FriendlyName("Użyty")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? IsUsed { get; set; }

        /// <summary>
        /// ClientId takes its choices from a dictionary at an API path, while ClientCategoryId
        /// below takes them from the database through KategoriaKlienta. Both hold a numeric id, not
        /// the name the table shows.
        /// </summary>
        [FriendlyName("Klient")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/client/dictionary")]
        public long? ClientId { get; set; }

        [FriendlyName("Kategoria klienta")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownika_ZBazyDanych(typeof(KategoriaKlienta))]
        public long? ClientCategoryId { get; set; }

    }
}
