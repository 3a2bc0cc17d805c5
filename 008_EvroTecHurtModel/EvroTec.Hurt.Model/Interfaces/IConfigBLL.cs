using System;
using System.Collections.Generic;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Interfaces
{
    public interface IConfigBLL
    {
        /// <summary> Id języka domyślnego platformy. </summary>
        int JezykIDDomyslny { get; }

        Dictionary<int, LanguageDto> JezykiWSystemie { get; }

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

        Dictionary<string, Magazyn> SlownikMagazynowPoSymbolu { get; }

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
    }
}
