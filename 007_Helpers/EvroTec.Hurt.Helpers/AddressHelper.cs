/*
 * Normalises and checks address data in place: one method strips spaces, hyphens and brackets from
 * the phone number, another trims each address text field to a length limit taken from the sync
 * configuration and capped by fixed maxima, and a third decides whether an email string is
 * acceptable by its length and by whether MailAddress can parse it. The first two change the
 * passed AddressDto and return nothing, while the email check only reads its arguments.
 */
using System.Linq;
using System.Net.Mail;
using EvroTec.Hurt.Api.SdkModel;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Api.SdkModel.Sync.Config;

namespace EvroTec.Hurt.Helpers
{
    public static class AddressHelper
    {
        /// <summary>
        /// Characters dropped from phone numbers; anything else, including '+' and letters, is
        /// kept.
        /// </summary>
        private static readonly char[] forbiddenPhoneNumberCharacters = { ' ', '-', '(', ')' };
        /// <summary>
        /// Czysci telefon z nieodpowiednich znakow ' ', '-', '(', ')'
        /// </summary>
        /// <param name="address"></param>
        public static void CleanPhoneNumber(AddressDto address)
        {
            // Null, empty or whitespace-only phones become null rather than an empty string, so
            // later steps see no phone at all.
            if (string.IsNullOrWhiteSpace(address.Phone))
            {
                address.Phone = null;
                return;
            }

            // Capacity equals the original length because removing characters can only shorten the
            // text; for example "(22) 123-45 67" becomes "221234567".
            var newPhoneNumberBuilder = new System.Text.StringBuilder(address.Phone.Length);

            foreach (var ch in address.Phone)
            {
                if (!forbiddenPhoneNumberCharacters.Contains(ch))
                {
                    newPhoneNumberBuilder.Append(ch);
                }
            }

            address.Phone = newPhoneNumberBuilder.ToString();
        }

        /// <summary>
        /// Ucinanie adresu, zeby nie za wchodzic za limity - domyslny w bazie 200 znakow.
        /// </summary>
        /// <param name="address"></param>
        /// <param name="config"></param>
        public static void CutToLongAddressStringFields(AddressDto address, ConfigSyncBase config)
        {
            // A missing address or configuration leaves the address unchanged instead of throwing.
            if (config == null || address == null)
            {
                return;
            }

            // domyslne wartosci, gdy w konfiguracji nie bedzie skonfigurowane inaczej
            var maxNameLength = config.AddressConfig.Nazwa_MaksymalnaIloscZnakow == 0 || config.AddressConfig.Nazwa_MaksymalnaIloscZnakow > 100 ? 100 : config.AddressConfig.Nazwa_MaksymalnaIloscZnakow;
            // Like the name limit above, each limit takes the configured value only when it is
            // nonzero and not above the fixed cap; a street limit configured as 0 or 80 gives 70,
            // one configured as 40 gives 40.
            var maxStreetLength = config.AddressConfig.Ulica_MaksymalnaIloscZnakow == 0 || config.AddressConfig.Ulica_MaksymalnaIloscZnakow > 70 ? 70 : config.AddressConfig.Ulica_MaksymalnaIloscZnakow;
            var maxHomeNumberLength = config.AddressConfig.NrDomu_MaksymalnaIloscZnakow == 0 || config.AddressConfig.NrDomu_MaksymalnaIloscZnakow > 8 ? 8 : config.AddressConfig.NrDomu_MaksymalnaIloscZnakow;
            var maxLocalNumberLength = config.AddressConfig.NrMieszkania_MaksymalnaIloscZnakow == 0 || config.AddressConfig.NrMieszkania_MaksymalnaIloscZnakow > 8 ? 8 : config.AddressConfig.NrMieszkania_MaksymalnaIloscZnakow;
            var maxCityLength = config.AddressConfig.Miasto_MaksymalnaIloscZnakow == 0 || config.AddressConfig.Miasto_MaksymalnaIloscZnakow > 50 ? 50 : config.AddressConfig.Miasto_MaksymalnaIloscZnakow;
            var maxPhoneLength = config.AddressConfig.NrTelefonu_MaksymalnaIloscZnakow == 0 || config.AddressConfig.NrTelefonu_MaksymalnaIloscZnakow > 100 ? 100 : config.AddressConfig.NrTelefonu_MaksymalnaIloscZnakow;
            var maxEmailLength = config.AddressConfig.Email_MaksymalnaIloscZnakow == 0 || config.AddressConfig.Email_MaksymalnaIloscZnakow > 128 ? 128 : config.AddressConfig.Email_MaksymalnaIloscZnakow;
            // Postal code length has no configuration entry and is always 10.
            var maxPostalCodeLength = 10;

            // Fields are cut by keeping their first characters; with a limit of 100, a
            // 130-character name keeps characters 0 to 99. Null or empty fields and fields within
            // their limit are left as they are.
            if (!string.IsNullOrEmpty(address.Name) && address.Name.Length > maxNameLength)
            {
                address.Name = address.Name.Substring(0, maxNameLength);
            }

            if (!string.IsNullOrEmpty(address.PostalCode) && address.PostalCode.Length > maxPostalCodeLength)
            {
                address.PostalCode = address.PostalCode.Substring(0, maxPostalCodeLength);
            }

            if (!string.IsNullOrEmpty(address.Street) && address.Street.Length > maxStreetLength)
            {
                address.Street = address.Street.Substring(0, maxStreetLength);
            }

            if (!string.IsNullOrEmpty(address.HomeNumber) && address.HomeNumber.Length > maxHomeNumberLength)
            {
                address.HomeNumber = address.HomeNumber.Substring(0, maxHomeNumberLength);
            }

            if (!string.IsNullOrEmpty(address.LocalNumber) && address.LocalNumber.Length > maxLocalNumberLength)
            {
                address.LocalNumber = address.LocalNumber.Substring(0, maxLocalNumberLength);
            }

            if (!string.IsNullOrEmpty(address.City) && address.City.Length > maxCityLength)
            {
                address.City = address.City.Substring(0, maxCityLength);
            }

            if (!string.IsNullOrEmpty(address.Phone) && address.Phone.Length > maxPhoneLength)
            {
                address.Phone = address.Phone.Substring(0, maxPhoneLength);
            }

            if (!string.IsNullOrEmpty(address.Email) && address.Email.Length > maxEmailLength)
            {
                address.Email = address.Email.Substring(0, maxEmailLength);
            }
        }

        /// <summary>
        /// Validuje email.
        /// </summary>
        /// <param name="email"></param>
        /// <param name="maxLength">0 - brak sprawdzania, 128 - default</param>
        /// <returns></returns>
        public static bool EmailIsValid(string email, int maxLength)
        {
            // Null or empty input is invalid whatever the length limit is.
            if (string.IsNullOrEmpty(email))
            {
                return false;
            }

            // A limit of 0 is replaced by 128, so passing 0 still rejects emails longer than 128
            // characters.
            maxLength = maxLength == 0 ? 128 : maxLength;

            if (email.Length > maxLength)
            {
                return false;
            }

            try
            {
            // Only whether MailAddress can parse the text matters; the parsed address is discarded
            // and a FormatException marks the email as invalid.
            var addr = new MailAddress(email).Address;
            }
            catch (System.FormatException)
            {
                return false;
            }

            return true;
        }
    }
}
