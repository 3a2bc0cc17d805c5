/*
 * Lists the filter inputs for the client registration table. Each public property is one field
 * with a FriendlyName label and an editor kind from WymuszonyTypEdytora, and the status and
 * country fields also get a dictionary source through PobieranieSlownikaApi. Every property is
 * nullable or a string, so any field can be left without a value. Most fields are free text,
 * covering contact data, address, referrer, comment, four additional fields, IP address and source
 * URL.
 */
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.ClientRegistration
{
    [FriendlyName("Rejestracje")]
    public class AdminBetaClientRegistrationTableFilter : AdminBetaObjectTableFilter
    {
        /// <summary>
        /// The ID here is int?, while the employee filter uses long? for its ID.
        /// </summary>
        [FriendlyName("ID")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public int? Id { get; set; }

        /// <summary>
        /// The value is edited with the DateRange editor but stored as a single string; this class
        /// does not split or parse the range.
        /// </summary>
        [FriendlyName("Data złożenia")]
        [WymuszonyTypEdytora(TypEdytora.DateRange)]
        public string CreatedAt { get; set; }

        [FriendlyName("Nazwa")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Name { get; set; }

        [FriendlyName("Imię i nazwisko")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string FullName { get; set; }

        [FriendlyName("E-mail")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Email { get; set; }

        [FriendlyName("NIP")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string TaxNumber { get; set; }

        [FriendlyName("Numer telefonu")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string PhoneNumber { get; set; }

        /// <summary>
        /// This nullable enum comes from the SDK enum namespace, so the filter is either empty or
        /// holds one ClientRegistrationExportStatus value. Its choices come from an API dictionary
        /// path.
        /// </summary>
        [FriendlyName("Status")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/adminBeta/clientRegistrations/exportStatuses/dictionary")]
        public ClientRegistrationExportStatus? ExportStatus { get; set; }

        [FriendlyName("Ulica")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Street { get; set; }

        [FriendlyName("Numer domu")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string HouseNumber { get; set; }

        [FriendlyName("Numer lokalu")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string ApartmentNumber { get; set; }

        [FriendlyName("Kod pocztowy")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string PostalCode { get; set; }

        [FriendlyName("Miasto")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string City { get; set; }

        /// <summary>
        /// Country is filtered by a long? ID from an API dictionary, while street, house number,
        /// apartment number, postal code and city are free text.
        /// </summary>
        [FriendlyName("Państwo")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/country/dictionary")]
        public long? CountryId { get; set; }

        [FriendlyName("Polecający")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Recommendation { get; set; }

        [FriendlyName("Rodzaj działalności")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string CompanyType { get; set; }

        [FriendlyName("Uwagi")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Comment { get; set; }

        /// <summary>
        /// The three consent flags are bool?, so each can be true, false or left without a value.
        /// </summary>
        [FriendlyName("Akceptacja regulaminu")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? RulesConsent { get; set; }

        [FriendlyName("Zgoda na faktury elektroniczne")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? OnlineInvoicesConsent { get; set; }

        [FriendlyName("Zgoda na przetwarzanie danych osobowych")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? PersonalDataProcessConsent { get; set; }

        [FriendlyName("Pole dodatkowe 1")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string AdditionalField1 { get; set; }

        [FriendlyName("Pole dodatkowe 2")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string AdditionalField2 { get; set; }

        [FriendlyName("Pole dodatkowe 3")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string AdditionalField3 { get; set; }

        [FriendlyName("Pole dodatkowe 4")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string AdditionalField4 { get; set; }

        /// <summary>
        /// The IP address and source URL use the same PoleTekstowe text editor as Name and Email
        /// rather than a dedicated type.
        /// </summary>
        [FriendlyName("Adres IP")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string IpAddress { get; set; }

        [FriendlyName("URL źródłowy")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string UrlReferrer { get; set; }
    }
}
