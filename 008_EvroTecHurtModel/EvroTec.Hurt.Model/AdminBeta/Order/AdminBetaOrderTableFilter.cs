/*
 * Holds the filter criteria for the admin orders table, one property per filter control.
 * Attributes on each property set its label and force an editor type, and dictionary fields also
 * name where their options come from. AdminBetaOrderTableModel links its columns to these
 * properties by name through FilterPropertyName, so renaming a property here means updating the
 * matching string or nameof in that model. Scalar criteria are nullable so that "not set" can be
 * told apart from a real zero or false.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using EvroTec.Hurt.Model.Web.AdminBeta.RangeModel;

namespace EvroTec.Hurt.Model.AdminBeta.Order
{
    [FriendlyName("Zamówienia")]
    public class AdminBetaOrderTableFilter : AdminBetaObjectTableFilter
    {
        /// <summary>
        /// Nullable so that an empty numeric box gives null rather than zero, and zero stays a real
        /// ID value to search for.
        /// </summary>
        [FriendlyName("ID")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public long? Id { get; set; }

        [FriendlyName("Numer zamówienia B2B")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string OrderNumberB2B { get; set; }

        [FriendlyName("Numer zamówienia ERP")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string OrderNumberERP { get; set; }

        [FriendlyName("Numer własny zamówienia")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string CustomerOrderNumber { get; set; }

        /// <summary>
        /// A date range edited by the DateRange editor but carried as one string; the range is not
        /// split into two typed dates here.
        /// </summary>
        [FriendlyName("Data dodania")]
        [WymuszonyTypEdytora(TypEdytora.DateRange)]
        public string CreatedDate { get; set; }

        [FriendlyName("Uwagi")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Comments { get; set; }

        /// <summary>
        /// The table's Value column points its filter at this property by the literal
        /// "NettoValueRange", so the name must stay in step with that string.
        /// </summary>
        [FriendlyName("Wartość netto")]
        [WymuszonyTypEdytora(TypEdytora.DecimalValueRange)]
        public AdminBetaDecimalRangeModel NettoValueRange { get; set; }

        [FriendlyName("Wartość brutto")]
        [WymuszonyTypEdytora(TypEdytora.DecimalValueRange)]
        public AdminBetaDecimalRangeModel GrossValueRange { get; set; }

        [FriendlyName("Czy posiada komunikat błędu")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? HasImportErrorNotification { get; set; }

        /// <summary>
        /// Client, payer and employee pickers all load options from the same client dictionary
        /// endpoint, so each stores an id picked from that one list.
        /// </summary>
        [FriendlyName("Klient")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/client/dictionary")]
        public long? ClientId { get; set; }

        [FriendlyName("Płatnik")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/client/dictionary")]
        public long? PayerId { get; set; }

        [FriendlyName("Pracownik składający zamówienie")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/client/dictionary")]
        public long? EmployeeThatPlacedOrderId { get; set; }

        [FriendlyName("Status")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/documentStatus/dictionary")]
        public long? StatusId { get; set; }

        [FriendlyName("Definicja ERP")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string ErpDocumentDefinition { get; set; }

        /// <summary>
        /// The five text fields are marked Niewymagane, unlike the other properties here; the order
        /// table links each TextFieldN column to the property of the same name.
        /// </summary>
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

        [FriendlyName("Kod rabatowy")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string CouponCode { get; set; }

        [FriendlyName("Sposób płatności")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string PaymentName { get; set; }

        [FriendlyName("Sposób dostawy")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string DeliveryName { get; set; }

        [FriendlyName("Miejsce kosztów")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string CostLocation { get; set; }

        /// <summary>
        /// The dictionary options come from the ProviderPlatnosciOnline enum values rather than
        /// from an API call, and the nullable enum leaves the filter unset until a provider is
        /// chosen.
        /// </summary>
        [FriendlyName("Operator płatności")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [SlownikZEnuma(typeof(ProviderPlatnosciOnline))]
        public ProviderPlatnosciOnline? PaymentProvider { get; set; }

        [FriendlyName("Status płatności")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [SlownikZEnuma(typeof(StatusPlatnosci))]
        public StatusPlatnosci? PaymentStatus { get; set; }

        /// <summary>
        /// Nullable bool, so null means "any order", while true and false select orders that were
        /// or were not placed through the API.
        /// </summary>
        [FriendlyName("Złożone przez Api")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? Api { get; set; }
    }
}
