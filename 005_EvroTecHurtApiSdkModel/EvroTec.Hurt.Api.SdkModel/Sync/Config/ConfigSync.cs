using System;
using System.Collections.Generic;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using EvroTec.Hurt.Api.SdkModel.Sync.Config.Part;

namespace EvroTec.Hurt.Api.SdkModel.Sync.Config
{
    /// <summary>
    /// Shared synchronization settings that each ERP-specific config class derives from.
    /// ProviderERP says which ERP an instance is for. Every reference-typed setting here (strings,
    /// arrays, the dictionary, AddressConfig) stays null until assigned. Every int stays 0 until
    /// assigned.
    /// </summary>
    public class ConfigSyncBase
    {
        /// <summary>
        /// Identyfikator providera synchronizacji (systemu ERP)
        /// </summary>
        public ERPProviderzy ProviderERP { get; set; }

        /// <summary>
        /// Czy nowe zamowienia do ERP będą miały tworzone rezerwacje
        /// </summary>
        public bool ZamowieniaTworzRezerwacje { get; set; }

        /// <summary>
        /// Ścieżka do bazy danych
        /// </summary>
        public string ERPcs { get; set; }

        /// <summary>
        /// Login użytkownika bazy danych
        /// </summary>
        public string ERPLogin { get; set; }

        /// <summary>
        /// Czy stany magazynowe uwzgledniaja rezerwacje
        /// </summary>
        public bool UzwagledniaRezerwacjeStanow { get; set; }

        /// <summary>
        /// Ścieżka alternatywna do bazy danych
        /// </summary>
        public string ERPcs2 { get; set; }

        /// <summary>
        /// Hasło użytkownika bazy danych
        /// </summary>
        public string ERPHaslo { get; set; }

        /// <summary>
        /// Adres serwera klucza ERP
        /// </summary>
        public string ERPSerwerKlucza { get; set; }

        /// <summary>
        /// Jeżeli ERP zapisuje pliki do katalogu na serwerze, ta opcja pozwala sprecyzować gdzie to powinno być
        /// </summary>
        public string KatalogProgramuKsiegowego { get; set; }

        /// <summary>
        /// Nazwa atrybutu automatycznego
        /// </summary>
        public string NazwaAtrybutuAutomatycznego { get; set; }

        /// <summary>
        /// Rozmiar pliku graficznego w kb, powyzej ktorego obrazek jest zmniejszany
        /// </summary>
        public int ImageScalingSizeLimitKb { get; set; }

        /// <summary>
        /// Dlugosc dluzszego boku obrazka po przeskalowaniu - w jednostce px.
        /// </summary>
        public int LengthOfTheLongerEdgeOfTheImageAfterScalingPx { get; set; }

        /// <summary>
        /// Dlugosc krotszego boku obrazka po przeskalowaniu - w jednostce px.
        /// </summary>
        public int LengthOfTheShorterEdgeOfTheImageAfterScalingPx { get; set; }

        /// <summary>
        /// Separatory poziomow drzewka kategorii
        /// </summary>
        public char[] SeparatoryDrzewkaKategorii { get; set; }

        /// <summary>
        /// Keyed by int id and null until assigned, so readers must handle a missing dictionary as
        /// well as a missing key.
        /// </summary>
        public Dictionary<int, LanguageConfig> JezykiWSystemie { get; set; }

        /// <summary>
        /// Jeżeli ERP ma w cesze jakiś separator wartości atrybutów cechy, należy podać go tutaj
        /// </summary>
        public char[] SeparatorAtrybutowWCechach { get; set; }

        /// <summary>
        /// Id of the default system's multilanguage, that is set up in the platform
        /// </summary>
        public int JezykIDDomyslny { get; set; }

        /// <summary>
        /// How many months back retrieve the documents from ERP
        /// </summary>
        public int DokumentyIleMiesiecyPobieranie { get; set; }

        /// <summary>
        /// From which date the documents shall be retrieved.
        /// </summary>
        public DateTime DokumentyOdKiedyPobierane { get; set; }

        /// <summary>
        /// Maksimum wydrukow PDF
        /// </summary>
        public int MaksimumWydrukowPDF { get; set; }

        /// <summary>
        /// Tryb pokazywania filtrow
        /// </summary>
        public TrybPokazywaniaFiltrow TrybPokazywaniaFiltrow { get; set; }

        /// <summary>
        /// Maksymalny czas drukowania PDF
        /// </summary>
        public int MaksymalnyCzasDrukowaniaPdf { get; set; }

        /// <summary>
        /// Separator uzywany przy przypisywaniu klientow do grup
        /// </summary>
        public char[] SeparatorGrupKlientow { get; set; }

        /// <summary>
        /// NIP wlasciciela konta platformy
        /// </summary>
        public string wlasciciel_nip { get; set; }

        /// <summary>
        /// Holds a credential as plain text together with the rest of the settings.
        /// </summary>
        public string GoogleApiKey { get; set; }

        /// <summary>
        /// Id atrybutu rabatow skroconych
        /// </summary>
        public int AtrybutRabatySkroconeId { get; set; }

        /// <summary>
        /// Id atrybutu gradacji
        /// </summary>
        public int AtrybutGradacjaId { get; set; }

        /// <summary>
        /// False by default.
        /// </summary>
        public bool ZapisywanieZamowienDoERPODCenyNetto { get; set; }

        public bool IgnoreErpEmploee { get; set; }

        /// <summary>
        /// An unset value is 0.
        /// </summary>
        public int RabatZaokraglacDoIluMiejsc { get; set; }

        public bool CzyObslugiwacPoleNipWAdresieJakoKlienta { get; set; }

        /// <summary>
        /// Holds raw SQL text as configured, null when not set.
        /// </summary>
        public string WlasnySqlDoPobieraniaDodatkowychDanychPozycjiDokumentow { get; set; }

        /// <summary>
        /// 0 when not set.
        /// </summary>
        public int GetPriceLevelHurt { get; set; }

        public bool GetRelatedDocumentsForOrder { get; set; }

        /// <summary>
        /// Null when not set, which is distinct from an empty array.
        /// </summary>
        public int[] AtrybutyRodzin { get; set; }

        /// <summary>
        /// Holds a Type, not an instance, and is null unless configured.
        /// </summary>
        public Type ProviderProduktyWirtualne { get; set; }

        /// <summary>
        /// Null unless configured.
        /// </summary>
        public AddressConfigSync AddressConfig { get; set; }

        /// <summary>
        /// Holds a credential as plain text, null unless configured.
        /// </summary>
        public string TPayKluczTokenuPlatnosci { get; set; }

        /// <summary>
        /// Null unless configured.
        /// </summary>
        public string SymbolMagazynuRealizujacego { get; set; }

        public bool CzyObslugiwacParsyDlaPracownikow { get; set; }

        /// <summary>
        /// Czy konwertowac zdjecia do formatu webp
        /// </summary>
        public bool KonwertujZdjeciaNaFormatWebp { get; set; }

        /// <summary>
        /// Nullable, so "no default country" is distinct from any real country id.
        /// </summary>
        public long? DomyslnyKrajDlaAdresowZErp { get; set; }

        /// <summary>
        /// False by default, so addresses keep their own country unless this is switched on.
        /// </summary>
        public bool UstawKrajNaDomyslnyJesliKrajZAdresuNieIstniejeNaPlatformie { get; set; }
    }
}
