/*
 * Declares the filter criteria for the ERP documents admin table. Each property is one criterion,
 * and its attributes set the label, the editor type and, for dictionary fields, the API path the
 * choices are loaded from. The columns of AdminBetaDocumentTableModel point at these properties by
 * name through FilterPropertyName with nameof, so renaming or removing a property here breaks
 * those references at compile time. Value-type criteria are declared nullable so they can stay
 * unset.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using EvroTec.Hurt.Model.Web.AdminBeta.RangeModel;

namespace EvroTec.Hurt.Model.AdminBeta.Documents
{
    [FriendlyName("Dokumenty z ERP")]
    public class AdminBetaDocumentTableFilter : AdminBetaObjectTableFilter
    {
        /// <summary>
        /// Nullable here, while the table model's Id is a plain long, so this criterion can be left
        /// empty.
        /// </summary>
        [FriendlyName("ID")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public long? Id { get; set; }

        [FriendlyName("Nazwa")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string DocumentName { get; set; }

        /// <summary>
        /// The three date criteria are strings edited as a date range, so each range travels as one
        /// string whose layout this class does not define.
        /// </summary>
        [FriendlyName("Data utworzenia")]
        [WymuszonyTypEdytora(TypEdytora.DateRange)]
        public string DocumentCreatedDate { get; set; }

        [FriendlyName("Data dodania")]
        [WymuszonyTypEdytora(TypEdytora.DateRange)]
        public string DocumentAddedDate { get; set; }

        [FriendlyName("Data wysłania dokumentu")]
        [WymuszonyTypEdytora(TypEdytora.DateRange)]
        public string DocumentSentDate { get; set; }

        /// <summary>
        /// Netto and gross values are filtered by a range model rather than a single number. The
        /// table model's Value column refers only to NettoValueRange, so no column points at
        /// GrossValueRange.
        /// </summary>
        [FriendlyName("Wartość netto")]
        [WymuszonyTypEdytora(TypEdytora.DecimalValueRange)]
        public AdminBetaDecimalRangeModel NettoValueRange { get; set; }
        [FriendlyName("Wartość brutto")]
        [WymuszonyTypEdytora(TypEdytora.DecimalValueRange)]
        public AdminBetaDecimalRangeModel GrossValueRange { get; set; }

        /// <summary>
        /// Payer, receiver and ordering subaccount all load their choices from the same client
        /// dictionary path, so the three lists offer the same entries, and each stores the choice
        /// as a long? id.
        /// </summary>
        [FriendlyName("Płatnik")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/client/dictionary")]
        public long? PayerId { get; set; }


        [FriendlyName("Odbiorca")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/client/dictionary")]
        public long? ReceiverId { get; set; }

        [FriendlyName("Subkonto składające zamówienie")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/client/dictionary")]
        public long? SubaccountPlacingTheOrder { get; set; }

        /// <summary>
        /// No column of the document table model names CurrencyId as its filter, though the model
        /// carries a plain CurrencyId property.
        /// </summary>
        [FriendlyName("Waluta")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/currency/dictionary")]
        public long? CurrencyId { get; set; }

        [FriendlyName("Status")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/documentStatus/dictionary")]
        public long? StatusId { get; set; }

        [FriendlyName("Numer obcy")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string ForeignNumber { get; set; }
        
        [FriendlyName("Numer własny")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string CustomOrderName { get; set; }

        [FriendlyName("Uwagi")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Notes { get; set; }

        /// <summary>
        /// From here on every criterion carries Niewymagane, and none of the earlier ones do. Being
        /// bool?, this flag can be true, false or unset.
        /// </summary>
        [FriendlyName("Wygenerowano PDF")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        [Niewymagane]
        public bool? HasPdf { get; set; }

        /// <summary>
        /// Unlike the other dictionary fields this one is a string array, so several export formats
        /// can be held at once. Its choices come from a document-specific path.
        /// </summary>
        [FriendlyName("Formaty eksportu, w których pobrano dokument")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/adminBeta/document/dictionary/availableExportFormatsWithPdf")]
        [Niewymagane]
        public string[] ExportFormats { get; set; }


        [FriendlyName("Pole tekstowe 1")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        [Niewymagane]
        public string TextField1 { get; set; }

        [FriendlyName("Pole tekstowe 2")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        [Niewymagane]
        public string TextField2 { get; set; }

        [FriendlyName("Pole tekstowe 3")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        [Niewymagane]
        public string TextField3 { get; set; }

        [FriendlyName("Pole tekstowe 4")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        [Niewymagane]
        public string TextField4 { get; set; }

        [FriendlyName("Pole tekstowe 5")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        [Niewymagane]
        public string TextField5 { get; set; }

        /// <summary>
        /// No table model column points at HasWaybills. WaybillLetter is the filter behind the
        /// RelatedWaybills subtable column.
        /// </summary>
        [FriendlyName("Czy dokument ma listy przewozowe")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        [Niewymagane]
        public bool? HasWaybills { get; set; }

        [FriendlyName("Numer listu przewozowego")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        [Niewymagane]
        public string WaybillLetter { get; set; }


    }
}
