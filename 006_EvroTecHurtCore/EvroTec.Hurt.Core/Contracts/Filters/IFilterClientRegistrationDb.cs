/*
 * Fluent filter contract for client registration records, chained by returning the contract type.
 * Most text fields are matched by containment. Tax number, email and IP address also have
 * exact-match variants. Country, consents, export status and id are compared by equality. The
 * creation date is filtered by a range passed as one string.
 */
using EvroTec.Hurt.Api.SdkModel.SdkEnum;

namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterClientRegistrationDb
    {
        /// <summary>
        /// The Contains and Equals pairs let callers choose between a partial search and an exact
        /// lookup on the same field.
        /// </summary>
        IFilterClientRegistrationDb WhereTaxNumberContains(string taxNumber);
        IFilterClientRegistrationDb WhereTaxNumberEquals(string taxNumber);
        IFilterClientRegistrationDb WhereEmailContains(string email);
        IFilterClientRegistrationDb WhereEmailEquals(string email);
        IFilterClientRegistrationDb WhereStreetContains(string street);
        IFilterClientRegistrationDb WhereHouseNumberContains(string houseNumber);
        IFilterClientRegistrationDb WhereApartmentNumberContains(string apartmentNumber);
        IFilterClientRegistrationDb WhereCityContains(string city);
        IFilterClientRegistrationDb WherePostalCodeContains(string postalCode);
        IFilterClientRegistrationDb WhereFullNameContains(string fullName);
        IFilterClientRegistrationDb WherePhoneNumberContains(string phoneNumber);
        IFilterClientRegistrationDb WhereCompanyTypeContains(string companyType);
        IFilterClientRegistrationDb WhereNameContains(string name);
        IFilterClientRegistrationDb WhereRecommendationContains(string recommendation);
        IFilterClientRegistrationDb WhereCommentContains(string comment);
        IFilterClientRegistrationDb WhereIpAddressContains(string ipAddress);
        IFilterClientRegistrationDb WhereIpAddressEquals(string ipAddress);
        IFilterClientRegistrationDb WhereUrlReferrerContains(string urlReferrer);
        /// <summary>
        /// The country is given by its id, not by its name.
        /// </summary>
        IFilterClientRegistrationDb WhereCountryEquals(long countryId);
        IFilterClientRegistrationDb WhereOnlineInvoicesConsentEquals(bool onlineInvoicesConsent);
        IFilterClientRegistrationDb WhereRulesConsentEquals(bool rulesConsent);
        IFilterClientRegistrationDb WherePersonalDataProcessConsentEquals(bool personalDataProcessConsent);
        IFilterClientRegistrationDb WhereExportStatusEquals(ClientRegistrationExportStatus exportStatus);
        /// <summary>
        /// Registration ids are int here, unlike the long ids taken by several other filters in
        /// this namespace.
        /// </summary>
        IFilterClientRegistrationDb WhereIdEquals(int id);
        IFilterClientRegistrationDb WhereCreatedAtBetween(string dateRange);
        /// <summary>
        /// Four numbered additional text fields, each matched by containment.
        /// </summary>
        IFilterClientRegistrationDb WhereAdditionalField1Contains(string additionalField1);
        IFilterClientRegistrationDb WhereAdditionalField2Contains(string additionalField2);
        IFilterClientRegistrationDb WhereAdditionalField3Contains(string additionalField3);
        IFilterClientRegistrationDb WhereAdditionalField4Contains(string additionalField4);
    }
}
