using System.Collections.Generic;

namespace EvroTec.Hurt.Api.SdkModel.Sync.Config.Part
{
    /// <summary>
    /// Each rule maps to the setting key named in its comment. Length limits are int, so an unset
    /// limit reads as 0. Regex strings stay null when unset. Postcode formats are keyed by country
    /// id, so each country has at most one pattern, and a missing key means no pattern for that
    /// country.
    /// </summary>
    public class AddressConfigSync
    {
        /// <summary>
        /// Nazwa -> name_max_length
        /// </summary>
        public int Nazwa_MaksymalnaIloscZnakow { get; set; }

        /// <summary>
        /// Nazwa -> name_regex
        /// </summary>
        public string Nazwa_Regex { get; set; }

        /// <summary>
        /// Ulica -> street_max_length
        /// </summary>
        public int Ulica_MaksymalnaIloscZnakow { get; set; }

        /// <summary>
        /// Ulica -> street_regex
        /// </summary>
        public string Ulica_Regex { get; set; }

        /// <summary>
        /// Nr. domu -> house_max_length
        /// </summary>
        public int NrDomu_MaksymalnaIloscZnakow { get; set; }

        /// <summary>
        /// Nr domu -> house_regex
        /// </summary>
        public string NrDomu_Regex { get; set; }

        /// <summary>
        /// Nr_mieszkania --> apartment_max_length
        /// </summary>
        public int NrMieszkania_MaksymalnaIloscZnakow { get; set; }

        /// <summary>
        /// Nr_mieszkania -> apartment_regex
        /// </summary>
        public string NrMieszkania_Regex { get; set; }

        /// <summary>
        /// Miasto -> city_max_length
        /// </summary>
        public int Miasto_MaksymalnaIloscZnakow { get; set; }

        /// <summary>
        /// Miasto -> city_regex
        /// </summary>
        public string Miasto_Regex { get; set; }

        /// <summary>
        /// Numer telefonu -> phone_max_length
        /// </summary>
        public int NrTelefonu_MaksymalnaIloscZnakow { get; set; }

        /// <summary>
        /// Numer telefonu -> phone_regex
        /// </summary>
        public string NrTelefonu_Regex { get; set; }

        /// <summary>
        /// Email -> email_regex
        /// </summary>
        public string Email_Regex { get; set; }

        /// <summary>
        /// Email -> email_max_length
        /// </summary>
        public int Email_MaksymalnaIloscZnakow { get; set; }

        /// <summary>
        /// Format kodu pocztowego (wyrażenie regularne) wg. id kraju -> country_postcode_regex
        /// </summary>
        public Dictionary<long, string> FormatyKodowPocztowychWgIdKraju { get; set; }
    }
}
