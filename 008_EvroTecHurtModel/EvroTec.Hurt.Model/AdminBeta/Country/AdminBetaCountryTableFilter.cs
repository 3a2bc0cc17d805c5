/*
 * Describes the filter fields for the country table. Each nullable property carries a display name
 * in FriendlyName and an editor kind in WymuszonyTypEdytora. The country table model's columns
 * point back at these properties by name through FilterPropertyName.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Country
{
    [FriendlyName("Kraje")]
    public class AdminBetaCountryTableFilter : AdminBetaObjectTableFilter
    {
        [FriendlyName("ID")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public long? Id { get; set; }

        [FriendlyName("Nazwa")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string? Name { get; set; }

        [FriendlyName("Symbol")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string? Symbol { get; set; }

        [FriendlyName("Widoczny")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? Visible { get; set; }

        [FriendlyName("Synchronizowany z ERP")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? Synchronized { get; set; }

        /// <summary>
        /// RegionId takes its choices from a dictionary fetched at the given API path. No column in
        /// AdminBetaCountryTableModel names RegionId as its filter.
        /// </summary>
        [FriendlyName("Region")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/dictionary/region")]
        public long? RegionId { get; set; }

    }
}
