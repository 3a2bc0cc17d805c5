/*
 * Holds platform configuration as plain properties on top of ConfigSync, with no logic beyond the
 * constructor. FriendlyName pairs each stored setting's symbol with a description; the properties
 * without it are lookups and flags assigned from outside. Defaults come only from initializers and
 * the constructor. Strings without an initializer start null, numbers without one start at zero,
 * flags start false, and the two setting sets start empty.
 */
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.BLL
{
    /// <summary>
    /// Konfiguracja platformy: ustawienia synchronizacji (ConfigSync) i platformy. Propertisy z FriendlyName to ustawienia
    /// wczytywane z tabeli Ustawienie (symbol = FriendlyName, wartość JSV); pozostałe wylicza ConfigCreator przy starcie.
    /// </summary>
    public class ConfigBLL : ConfigSync, IConfigBLL
    {
        /// <summary> Bez ustawienia Lic platforma nie ma żadnej licencji. </summary>
        public ConfigBLL()
        {
            // An empty set rather than null, so membership checks on Licenses return false instead
            // of throwing before licence data is assigned.
            Licenses = new HashSet<Licencje>();
        }

        #region Ustawienia

        [FriendlyName("SciezkaFavicon", "Ścieżka do ikony strony (favicon) względem katalogu aplikacji")]
        public string SciezkaFavicon { get; set; } = "/favicon.ico";

        /// <summary>
        /// Has no initializer, so this list is null, not empty, until assigned, unlike the set
        /// settings.
        /// </summary>
        [FriendlyName("ProvideryPlatnosciOnline", "Dostępni operatorzy płatności online")]
        public List<ProviderPlatnosciOnline> ProvideryPlatnosciOnline { get; set; }

        [FriendlyName("TNTValidatorNazwaUzytkownika", "Login do usługi TNT sprawdzającej adresy")]
        public string TNTValidatorNazwaUzytkownika { get; set; }

        [FriendlyName("TNTValidatorHaslo", "Hasło do usługi TNT sprawdzającej adresy")]
        public string TNTValidatorHaslo { get; set; }

        [FriendlyName("CustomDiscountProvider", "Identyfikator wtyczki z własnym liczeniem rabatów")]
        public string CustomDiscountProvider { get; set; }

        [FriendlyName("CouponValueDiscountProvider", "Identyfikator wtyczki wyliczającej wartość kuponu")]
        public string CouponValueDiscountProvider { get; set; }

        /// <summary>
        /// Initialized to an empty string rather than null, so code that splits or trims it needs
        /// no null check while nothing has overwritten it.
        /// </summary>
        [FriendlyName("ElvorixCsvHeadersForFeartures", "Nagłówki kolumn plików CSV produktów wirtualnych zamieniane na cechy (oddzielone średnikiem)")]
        public string ElvorixCsvHeadersForFeartures { get; set; } = string.Empty;

        [FriendlyName("ElvorixRequiredProductFieldFromCsv", "Kolumna pliku CSV produktów wirtualnych, bez której wiersz jest pomijany")]
        public string ElvorixRequiredProductFieldFromCsv { get; set; }

        [FriendlyName("ZCzegoLiczycGradacje", "Dokumenty, z których liczone są gradacje")]
        public HashSet<ZCzegoLiczycGradacje> ZCzegoLiczycGradacje { get; set; } = new HashSet<ZCzegoLiczycGradacje>();

        /// <summary>
        /// Defaults to 1000 positions until a stored value replaces it.
        /// </summary>
        [FriendlyName("MaksymalnaIloscPozycjiWKoszyku", "Maksymalna liczba pozycji w koszyku")]
        public int MaksymalnaIloscPozycjiWKoszyku { get; set; } = 1000;

        /// <summary>
        /// Has no initializer, so the value is 0 until assigned.
        /// </summary>
        [FriendlyName("CzasWyswietlaniaKoszyka", "Czas wyświetlania komunikatu koszyka")]
        public int CzasWyswietlaniaKoszyka { get; set; }

        /// <summary>
        /// Defaults to 2 digits after the decimal point.
        /// </summary>
        [FriendlyName("RoundingPrecisionForCustomerPrices", "Liczba miejsc po przecinku cen klienta")]
        public int RoundingPrecisionForCustomerPrices { get; set; } = 2;

        /// <summary>
        /// Holds delivery ids. The default empty set makes Contains false for every id, so no
        /// delivery qualifies until ids are loaded.
        /// </summary>
        [FriendlyName("AllowedOrderDeliveries", "Sposoby dostawy, dla których można przesłać plik szablonu z koszyka")]
        public HashSet<long> AllowedOrderDeliveries { get; set; } = new HashSet<long>();

        [FriendlyName("InfoPrzekroczoneStany", "Informuj o przekroczeniu stanu produktu w koszyku")]
        public bool InfoPrzekroczoneStany { get; set; }

        [FriendlyName("UkryjJednostkiMiary", "Ukryj jednostki miary")]
        public bool UkryjJednostkiMiary { get; set; }

        [FriendlyName("TekstowySposobPokazywaniaPrzyciskuDoKoszyka", "Przycisk dodawania do koszyka jako tekst")]
        public bool TekstowySposobPokazywaniaPrzyciskuDoKoszyka { get; set; }

        [FriendlyName("CzyInformowacOZmianieCenyPrzezPrzedstawiciela", "Informuj klienta o zmianie ceny przez przedstawiciela")]
        public bool CzyInformowacOZmianieCenyPrzezPrzedstawiciela { get; set; }

        #endregion

        #region Właściciel platformy

        [FriendlyName("wlasciciel_nazwa", "Nazwa właściciela")]
        public string wlasciciel_nazwa { get; set; }

        [FriendlyName("wlasciciel_email", "Email właściciela")]
        public string wlasciciel_email { get; set; }

        [FriendlyName("wlasciciel_telefon", "Telefon właściciela")]
        public string wlasciciel_telefon { get; set; }

        [FriendlyName("wlasciciel_iln", "ILN (GLN) właściciela")]
        public string wlasciciel_iln { get; set; }

        [FriendlyName("wlasciciel_adres_ulica", "Ulica i numer właściciela")]
        public string wlasciciel_adres_ulica { get; set; }

        [FriendlyName("wlasciciel_adres_kod", "Kod pocztowy właściciela")]
        public string wlasciciel_adres_kod { get; set; }

        [FriendlyName("wlasciciel_adres_miasto", "Miasto właściciela")]
        public string wlasciciel_adres_miasto { get; set; }

        /// <summary>
        /// The setting symbol is wlasciciel_adres_kraj but the property is WlascicielAdresKraj. A
        /// loader matching by FriendlyName finds it, while one matching by property name would not.
        /// Holds a country id and is 0 when unset.
        /// </summary>
        [FriendlyName("wlasciciel_adres_kraj", "Id kraju właściciela")]
        public long WlascicielAdresKraj { get; set; }

        /// <summary>
        /// The symbol differs from the property name only by the capital W, so a case-sensitive
        /// lookup has to use the FriendlyName.
        /// </summary>
        [FriendlyName("wlasciciel_symbol", "Symbol właściciela w wymianie EDI")]
        public string Wlasciciel_symbol { get; set; }

        /// <summary>
        /// Carries no FriendlyName, so it is not a stored setting and stays null until assigned.
        /// </summary>
        public WlascicielPlatformy Owner { get; set; }

        #endregion

        #region Wyliczane przy starcie

        public long WalutaIDDomyslna { get; set; }

        public Dictionary<long, Jednostka> JednostkiWSystemie { get; set; }

        public bool CzyFlatCenyWBazieUzupelniane { get; set; }

        public int GrupaKategoriiProduktowProducenckaID { get; set; }

        /// <summary>
        /// These are two warehouse indexes, one by symbol and one by integer id. Both are null
        /// until assigned.
        /// </summary>
        public Dictionary<string, Magazyn> SlownikMagazynowPoSymbolu { get; set; }

        public Dictionary<int, Magazyn> SlownikMagazynowPoId { get; set; }

        public Dictionary<int, PoziomCenowy> SlownikPoziomowCenowych { get; set; }

        public bool GradacjeAktywne { get; set; }

        /// <summary>
        /// Maps a string key to a validator Type rather than to an instance.
        /// </summary>
        public Dictionary<string, Type> ZewnetrzneWalidatoryAdresow { get; set; }

        public Cecha CechaUlubione { get; set; }

        public Cecha CechaOczekiwanieNaDostepnosc { get; set; }

        #endregion
    }
}
