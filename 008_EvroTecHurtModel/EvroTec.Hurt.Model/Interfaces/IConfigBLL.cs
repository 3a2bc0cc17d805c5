using System;
using System.Collections.Generic;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Interfaces
{
    public interface IConfigBLL
    {
        /// <summary> Id języka domyślnego platformy. </summary>
        int JezykIDDomyslny { get; set; }

        Dictionary<int, LanguageDto> JezykiWSystemie { get; set; }

        /// <summary> Do ilu miejsc po separatorze pokazywać rabat klienta </summary>
        int RabatZaokraglacDoIluMiejsc { get; }

        HashSet<Licencje> Licenses { get; }
        Dictionary<int, PoziomCenowy> SlownikPoziomowCenowych { get; set; }

        /// <summary> Zewnętrzne walidatory adresu: nazwa (FriendlyName) -> typ walidatora </summary>
        Dictionary<string, Type> ZewnetrzneWalidatoryAdresow { get; set; }

        List<ProviderPlatnosciOnline> ProvideryPlatnosciOnline { get; }

        int MaksymalnaIloscPozycjiWKoszyku { get; }

        /// <summary> Jak długo pokazywać komunikaty koszyka. </summary>
        int CzasWyswietlaniaKoszyka { get; }

        int RoundingPrecisionForCustomerPrices { get; }

        /// <summary> Id sposobów dostawy, dla których można przesłać plik z koszyka. </summary>
        HashSet<long> AllowedOrderDeliveries { get; }

        bool ZamowieniaTworzRezerwacje { get; }

        bool InfoPrzekroczoneStany { get; }

        bool UkryjJednostkiMiary { get; }

        bool TekstowySposobPokazywaniaPrzyciskuDoKoszyka { get; }

        bool CzyInformowacOZmianieCenyPrzezPrzedstawiciela { get; }

        /// <summary> Cecha oznaczająca produkty ulubione klienta. </summary>
        Cecha CechaUlubione { get; }

        /// <summary> Cecha oznaczająca produkty, na których dostępność klient czeka. </summary>
        Cecha CechaOczekiwanieNaDostepnosc { get; }

        /// <summary> Login do usługi TNT sprawdzającej adresy </summary>
        string TNTValidatorNazwaUzytkownika { get; }

        string TNTValidatorHaslo { get; }
        /// <summary> Identity wtyczki z własnym liczeniem rabatów (pusty - brak) </summary>
        string CustomDiscountProvider { get; }
        /// <summary> Identity wtyczki wyliczającej wartość kuponu (pusty - brak) </summary>
        string CouponValueDiscountProvider { get; }

        /// <summary> Id waluty domyślnej (PLN) </summary>
        long WalutaIDDomyslna { get; set; }

        string SciezkaFavicon { get; set; }

        Dictionary<long, Jednostka> JednostkiWSystemie { get; set; }

        bool CzyFlatCenyWBazieUzupelniane { get; set; }

        int GrupaKategoriiProduktowProducenckaID { get; set; }

        Dictionary<string, Magazyn> SlownikMagazynowPoSymbolu { get; set; }

        Dictionary<int, Magazyn> SlownikMagazynowPoId { get; set; }

        /// <summary> Dokumenty, z których liczone są gradacje (pusty - gradacje wyłączone) </summary>
        HashSet<ZCzegoLiczycGradacje> ZCzegoLiczycGradacje { get; }

        bool GradacjeAktywne { get; set; }

        /// <summary> Dane właściciela platformy zbudowane z ustawień wlasciciel_* </summary>
        WlascicielPlatformy Owner { get; set; }

        string wlasciciel_nip { get; }

        string wlasciciel_nazwa { get; }

        string wlasciciel_email { get; }

        string wlasciciel_telefon { get; }

        string wlasciciel_iln { get; }

        string wlasciciel_adres_ulica { get; }

        string wlasciciel_adres_kod { get; }

        string wlasciciel_adres_miasto { get; }

        /// <summary> Id kraju właściciela (0 - brak) </summary>
        long WlascicielAdresKraj { get; }

        string Wlasciciel_symbol { get; }

        /// <summary> Nagłówki kolumn CSV produktów wirtualnych Elvorix zamieniane na cechy (oddzielone średnikiem) </summary>
        string ElvorixCsvHeadersForFeartures { get; }

        /// <summary> Kolumna CSV produktów wirtualnych Elvorix, bez której wiersz jest pomijany </summary>
        string ElvorixRequiredProductFieldFromCsv { get; }
    }
}
