/*
 * Carries the filter values a report run can receive, plus attributes that drive how each filter
 * is labelled, edited and rendered. The two required identifiers are the calling customer and that
 * customer's parent. Every other filter is optional and can be left at null. Dictionary-backed
 * filters name an API path that supplies their selectable options, and array filters declare a
 * template pipe that joins the selected IDs into one string.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using System;

namespace EvroTec.Hurt.Model
{
    public class ReportFiltersFields
    {
        public ReportFiltersFields() {}

        /// <summary>
        /// Only the customer id is required. A missing parent id is stored as 0 rather than null,
        /// while a missing product id stays null.
        /// </summary>
        public ReportFiltersFields(long currentCustomerId, long? currentClientParentId = default, long? productId = default)
        {
            CurrentCustomerId = currentCustomerId;
            // For example, new ReportFiltersFields(7) gives CurrentClientParentId = 0, which is
            // the value the label promises for a customer without a parent.
            CurrentClientParentId = currentClientParentId ?? 0;
            ProductId = productId;
        }

        /// <summary>
        /// Both StaticFilter properties are set through the constructor rather than picked in an
        /// editor, so they carry no editor-type attribute.
        /// </summary>
        [FriendlyName("ID klienta uruchamiającego raport")]
        [StaticFilter]
        public long CurrentCustomerId { get; set; }

        [FriendlyName("ID klienta nadrzędnego klienta uruchamiającego raport - jeśli klient nie posiada klienta nadrzędnego wartość będzie równa 0")]
        [StaticFilter]
        public long CurrentClientParentId { get; set; }

        /// <summary>
        /// The start and end dates are nullable, so an unset bound stays null. Both pass through
        /// the same Datefilter pipe in their template pattern.
        /// </summary>
        [FriendlyName("Filtr według daty początkowej")]
        [DotLiquidFilter("{0}  | Datefilter")]
        [WymuszonyTypEdytora(TypEdytora.PoleDatowe)]
        public DateTime? StartDate { get; set; }


        [FriendlyName("Filtr według daty końcowej")]
        [DotLiquidFilter("{0} | Datefilter")]
        [WymuszonyTypEdytora(TypEdytora.PoleDatowe)]
        public DateTime? EndDate { get; set; }

        [FriendlyName("Filtr według frazy")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string SearchingPhrase { get; set; }

        /// <summary>
        /// For a multi-value filter, the pattern pipes the array through a Join filter with a
        /// comma-space separator. For example, IDs 3 and 9 would render as "3, 9".
        /// </summary>
        [FriendlyName("Filtr według ID klientów")]
        [DotLiquidFilter("{0} | Join: \", \"")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/client/dictionary")]
        public long[] ClientIds { get; set; }

        /// <summary>
        /// FormId and ClientId are single-value dictionary filters and have no template pattern,
        /// unlike the array filters next to them.
        /// </summary>
        [FriendlyName("Filtr według ID formularza")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/adminBeta/form/dictionary/allFormTemplates")]
        public int? FormId { get; set; }

        [FriendlyName("Filtr według ID statusów")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/form/dictionary/status")]
        [DotLiquidFilter("{0} | Join: \", \"")]
        public long[] FormStatusesId { get; set; }

        [FriendlyName("Filtr według ID klienta")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/client/dictionary")]
        public long? ClientId { get; set; }

        /// <summary>
        /// The product dictionary request asks for the name, sign, EAN and photo fields in its
        /// query string.
        /// </summary>
        [FriendlyName("Filtr według ID prroduktu")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/product/findProductSlownik?field=name,sign,ean,photo")]
        public long? ProductId { get; set; }
    }
}
