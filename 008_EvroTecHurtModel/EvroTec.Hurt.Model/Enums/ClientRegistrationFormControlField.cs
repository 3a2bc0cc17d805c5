/*
 * Lists the registration form fields that can be controlled, each with a Polish FriendlyName in
 * which the text before the dash names its section. Values are implicit and follow declaration
 * order, from FullName at 0 to AdditionalField4 at 17.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
    public enum ClientRegistrationFormControlField
    {
        [FriendlyName("Dane kontaktowe - imię i nazwisko")]
        FullName,
        [FriendlyName("Dane kontaktowe - numer telefonu")]
        PhoneNumber,
        [FriendlyName("Dane do faktury - rodzaj działalności")]
        CompanyType,
        [FriendlyName("Dane do faktury - NIP")]
        TaxNumber,
        [FriendlyName("Adres firmy")]
        CompanyAddress,
        [FriendlyName("Adres wysyłki")]
        DeliveryAddress,
        /// <summary>
        /// Attachment1 to Attachment3 take 6, 7 and 8; inserting a member above them shifts these
        /// values and every later one.
        /// </summary>
        [FriendlyName("Załączniki - załącznik 1")]
        Attachment1,
        [FriendlyName("Załączniki - załącznik 2")]
        Attachment2,
        [FriendlyName("Załączniki - załącznik 3")]
        Attachment3,
        [FriendlyName("Pozostałe - osoba polecająca")]
        Recommendation,
        [FriendlyName("Pozostałe - uwagi")]
        Comment,
        [FriendlyName("Zgody - regulamin B2B")]
        RulesConsent,
        [FriendlyName("Zgody - przetwarzanie danych osobowych")]
        PersonalDataProcessConsent,
        [FriendlyName("Zgody - elektroniczne faktury")]
        OnlineInvoicesConsent,
        /// <summary>
        /// AdditionalField1 to AdditionalField4 take 14 to 17.
        /// </summary>
        [FriendlyName("Pole dodatkowe 1")]
        AdditionalField1,
        [FriendlyName("Pole dodatkowe 2")]
        AdditionalField2,
        [FriendlyName("Pole dodatkowe 3")]
        AdditionalField3,
        [FriendlyName("Pole dodatkowe 4")]
        AdditionalField4
    }
}
