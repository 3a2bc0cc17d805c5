/*
 * Describes the criteria a client list can be narrowed by: each property is one criterion, and its
 * attributes give it a display label, an editor kind and, for lookup fields, a source for its
 * choices (an API path or a database type). Nothing here applies the criteria; the class only
 * carries their values. AdminBetaClientTableModel names these properties as plain strings in
 * FilterPropertyName, and the compiler does not check those strings, so renaming a property here
 * needs the matching strings changed there.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Client
{
    [FriendlyName("Klienci")]
    public class AdminBetaClientTableFilter : AdminBetaObjectTableFilter
    {
        /// <summary>
        /// Because the type is long?, an unset choice stays null rather than 0, so a missing
        /// selection can be told apart from an id of zero.
        /// </summary>
        [FriendlyName("Konto nadrzędne subkonta")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/adminBeta/subaccountClient/dictionary/parent")]
        public long? SubaccountId { get; set; }

        /// <summary>
        /// Three model columns (SupervisorName, SecondSupervisorName and RepresentativeName) all
        /// set FilterPropertyName to this property, so one employee choice backs all three.
        /// </summary>
        [FriendlyName("Pracownik")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/client/employeeDictionary")]
        public long? EmployeeId { get; set; }
        /// <summary>
        /// The date range editor's value is kept as one string, and this class does not parse it or
        /// check its bounds; CreatedAt is stored the same way.
        /// </summary>
        [FriendlyName("Data ostatniego logowania")]
        [WymuszonyTypEdytora(TypEdytora.DateRange)]
        public string LastLoginAt { get; set; }
        [FriendlyName("Nazwa")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Name { get; set; }

        [FriendlyName("Symbol")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Symbol { get; set; }

        [FriendlyName("E-mail")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Email { get; set; }

        [FriendlyName("Telefon")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string PhoneNumber { get; set; }

        /// <summary>
        /// This is an array rather than a single id, so several categories can be chosen at once;
        /// null and an empty array are distinct values.
        /// </summary>
        [FriendlyName("Kategorie")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownika_ZBazyDanych(typeof(KategoriaKlienta))]
        public long[] ClientCategoryIds { get; set; }

        [FriendlyName("ID")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public long? Id { get; set; }
        [FriendlyName("Ilość pozycji w koszyku")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public int? CartItemsCount { get; set; }
        /// <summary>
        /// The blank line below does not detach these attributes, which in C# still apply to
        /// Active; as bool? it has three states: null, true and false.
        /// </summary>
        [FriendlyName("Aktywny")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]

        public bool? Active { get; set; }

        [FriendlyName("NIP")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string TaxNumber { get; set; }

        /// <summary>
        /// The type is int? while most id criteria here are long?, so the dictionary ids for this
        /// field must fit in an int.
        /// </summary>
        [FriendlyName("Język")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/adminBeta/language/dictionary")]
        public int? LanguageId { get; set; }

        [FriendlyName("Waluta")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/currency/dictionary")]
        public long? CurrencyId { get; set; }

        /// <summary>
        /// Both this and ExtendedPriceLevelId take their choices from the same PoziomCenowy type,
        /// so they offer the same list but are stored as separate criteria.
        /// </summary>
        [FriendlyName("Poziom cenowy")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownika_ZBazyDanych(typeof(PoziomCenowy))]
        public int? PriceLevelId { get; set; }

        [FriendlyName("Dodatkowy cennik")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownika_ZBazyDanych(typeof(PoziomCenowy))]
        public int? ExtendedPriceLevelId { get; set; }

        /// <summary>
        /// The numeric criteria here are decimal?, while the matching model columns (Discount,
        /// Target, MinimumOrderValue and DecimalField1 to 3) hold strings, so the criterion and the
        /// cell differ in type.
        /// </summary>
        [FriendlyName("Rabat")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public decimal? Discount { get; set; }

        [FriendlyName("Data dodania")]
        [WymuszonyTypEdytora(TypEdytora.DateRange)]
        public string CreatedAt { get; set; }

        [FriendlyName("Program punktowy")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? IsInPointsSystem { get; set; }

        [FriendlyName("Ukrywanie cen")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? PermanentlyHidePrices { get; set; }

        [FriendlyName("Target")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public decimal? Target { get; set; }

        /// <summary>
        /// This is a single string, whereas the model column that points here, AllowedIpAddresses,
        /// is a string array.
        /// </summary>
        [FriendlyName("Dozwolony adres IP")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string AllowedIpAddress { get; set; }

        [FriendlyName("Minimalna wartość zamówienia")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public decimal? MinimumOrderValue { get; set; }

        [FriendlyName("Dodatkowy e-mail")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string AdditionalEmail { get; set; }

        [FriendlyName("Pole tekstowe 1")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string TextField1 { get; set; }

        [FriendlyName("Pole tekstowe 2")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string TextField2 { get; set; }

        [FriendlyName("Pole tekstowe 3")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string TextField3 { get; set; }

        [FriendlyName("Pole tekstowe 4")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string TextField4 { get; set; }

        [FriendlyName("Pole tekstowe 5")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string TextField5 { get; set; }

        [FriendlyName("Pole całkowitoliczbowe 1")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public int? IntegerField1 { get; set; }

        [FriendlyName("Pole całkowitoliczbowe 2")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public int? IntegerField2 { get; set; }

        [FriendlyName("Pole całkowitoliczbowe 3")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public int? IntegerField3 { get; set; }

        [FriendlyName("Pole zmiennoprzecinkowe 1")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public decimal? DecimalField1 { get; set; }

        [FriendlyName("Pole zmiennoprzecinkowe 2")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public decimal? DecimalField2 { get; set; }

        [FriendlyName("Pole zmiennoprzecinkowe 3")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public decimal? DecimalField3 { get; set; }

        [FriendlyName("Zgoda na newsletter")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? NewsletterConsent { get; set; }
    }
}
