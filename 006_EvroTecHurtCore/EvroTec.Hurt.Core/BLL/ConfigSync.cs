/*
 * Holds the configuration of an ERP-to-B2B synchronizer as one flat object of settable properties,
 * most tagged with attributes that give a label key and text, a settings group, an editor type, a
 * dictionary source, a required flag or the ERP providers a setting belongs to. The attributes are
 * only metadata read by reflection, so the getters and setters themselves do no checking. The
 * constructor turns two reservation flags on and derives IdAtrybutuAutomatycznego once from a
 * fixed name. A few members are computed on every read: DokumentyOdKiedyPobierane depends on
 * DokumentyIleMiesiecyPobieranie, and the two synthetic attributes copy JezykIDDomyslny, so that
 * language id should be set before they are read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using FastMember;
using ServiceStack;
using EvroTec.Hurt.Api.SdkModel;
using EvroTec.Hurt.Core.Helper.Slowniki;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Enums;
using SdkEnum = EvroTec.Hurt.Api.SdkModel.SdkEnum;


namespace EvroTec.Hurt.Core.BLL
{
    /// <summary>
    /// A new instance holds CLR defaults for every property that has no initializer and is not set
    /// in the constructor: 0 for numbers, false for flags, the zero member for enums, and null for
    /// strings, arrays, dictionaries, sets and the Type property. A required string setting is
    /// therefore null until something assigns it.
    /// </summary>
    public class ConfigSync
    {
        #region Adres
        /// <summary>
        /// DefaultValueAttribute from System.ComponentModel only records 50 as metadata and never
        /// assigns it. A freshly constructed object still holds 0 here until some loader or editor
        /// applies the attribute value. Ulica_MaksymalnaIloscZnakow works the same way with 40.
        /// </summary>
        [DefaultValue(50)]
        [UstawienieGrupa(GrupaUstawien.Adres)]
        [FriendlyName("Adres_Nazwa_MaksymalnaIloscZnakow", "Maksymalna ilość znaków dla nazwy adresu")]
        public int Nazwa_MaksymalnaIloscZnakow { get; set; }

        /// <summary>
        /// The regex settings in this group are plain strings with no default, so each is null on a
        /// new instance. Nothing here compiles or checks the pattern, so a malformed expression
        /// only shows up where the string is finally used.
        /// </summary>
        [UstawienieGrupa(GrupaUstawien.Adres)]
        [FriendlyName("Adres_Nazwa_Regex", "Wyrażenie regularne dla nazwy adresu")]
        public string Nazwa_Regex { get; set; }

        [DefaultValue(40)]
        [UstawienieGrupa(GrupaUstawien.Adres)]
        [FriendlyName("Adres_Ulica_MaksymalnaIloscZnakow", "Maksymalna ilość znaków dla ulicy")]
        public int Ulica_MaksymalnaIloscZnakow { get; set; }

        [UstawienieGrupa(GrupaUstawien.Adres)]
        [FriendlyName("Adres_Ulica_Regex", "Wyrażenie regularne dla ulicy")]
        public string Ulica_Regex { get; set; }


        /// <summary>
        /// Unlike the name and street limits, this limit and the ones after it carry no
        /// DefaultValue. There is no metadata default either, so the value stays 0 unless assigned.
        /// </summary>
        [UstawienieGrupa(GrupaUstawien.Adres)]
        [FriendlyName("Adres_NrDomu_MaksymalnaIloscZnakow", "Maksymalna ilość znaków dla numeru domu")]
        public int NrDomu_MaksymalnaIloscZnakow { get; set; }

        [UstawienieGrupa(GrupaUstawien.Adres)]
        [FriendlyName("Adres_NrDomu_Regex", "Wyrażenie regularne dla numeru domu")]
        public string NrDomu_Regex { get; set; }

        [UstawienieGrupa(GrupaUstawien.Adres)]
        [FriendlyName("Adres_NrMieszkania_MaksymalnaIloscZnakow", "Maksymalna ilość znaków dla numeru mieszkania")]
        public int NrMieszkania_MaksymalnaIloscZnakow { get; set; }

        [UstawienieGrupa(GrupaUstawien.Adres)]
        [FriendlyName("Adres_NrMieszkania_Regex", "Wyrażenie regularne dla numeru mieszkania")]
        public string NrMieszkania_Regex { get; set; }

        [UstawienieGrupa(GrupaUstawien.Adres)]
        [FriendlyName("Adres_Miasto_MaksymalnaIloscZnakow", "Maksymalna ilość znaków dla miasta")]
        public int Miasto_MaksymalnaIloscZnakow { get; set; }

        [UstawienieGrupa(GrupaUstawien.Adres)]
        [FriendlyName("Adres_Miasto_Regex", "Wyrażenie regularne dla miasta")]
        public string Miasto_Regex { get; set; }

        [UstawienieGrupa(GrupaUstawien.Adres)]
        [FriendlyName("Adres_NrTelefonu_MaksymalnaIloscZnakow", "Maksymalna ilość znaków dla numeru telefonu")]
        public int NrTelefonu_MaksymalnaIloscZnakow { get; set; }

        [UstawienieGrupa(GrupaUstawien.Adres)]
        [FriendlyName("Adres_NrTelefonu_Regex", "Wyrażenie regularne dla numeru telefonu")]
        public string NrTelefonu_Regex { get; set; }

        [UstawienieGrupa(GrupaUstawien.Adres)]
        [FriendlyName("Adres_Email_Regex", "Wyrażenie regularne dla adresu email")]
        public string Email_Regex { get; set; }

        [UstawienieGrupa(GrupaUstawien.Adres)]
        [FriendlyName("Adres_Email_MaksymalnaIloscZnakow", "Maksymalna ilość znaków dla adresu email")]
        public int Email_MaksymalnaIloscZnakow { get; set; }

        /// <summary>
        /// Nullable, so "no default country" (null) is kept apart from every real id. The
        /// dictionary attribute names an API path for the list of choices, but the property itself
        /// accepts any long, including ids absent from that list.
        /// </summary>
        [UstawienieGrupa(GrupaUstawien.Adres)]
        [FriendlyName("Domyślny kraj dla adresów z ERP", "Kraj który zostanie przypisany do adresu ERP w wypadku gdy ten nie posiada kraju")]
        [PobieranieSlownikaApi("/api3/country/dictionary")]
        public long? DomyslnyKrajDlaAdresowZErp { get; set; }

        /// <summary>
        /// The only member of the address group without attributes, so reflection over the settings
        /// attributes finds no label or group for it. Keys are long country ids, the same type as
        /// DomyslnyKrajDlaAdresowZErp. It is null until assigned, so a reader must handle a missing
        /// dictionary as well as a missing key.
        /// </summary>
        public Dictionary<long, string> FormatyKodowPocztowychWgIdKraju { get; set; }
        #endregion

        /// <summary>
        /// The property initializer runs before the constructor body, so this flag is already true
        /// when ConfigSync() starts. Together with the two flags set in the constructor, it is one
        /// of three settings that start true.
        /// </summary>
        [FriendlyName("GetRelatedDocumentsForOrder", "Ustawienie określające czy mamy pobierać dokumenty powiązane dla zamówień.")]
        public bool GetRelatedDocumentsForOrder { get; set; } = true;

        /// <summary>
        /// Only three members are given values here. Code that creates the object through this
        /// constructor and then assigns properties replaces these defaults, while members it does
        /// not assign keep them.
        /// </summary>
        public ConfigSync()
        {

            // Set in code rather than by an attribute so that true is the real runtime value. A
            // DefaultValue attribute would only be metadata and would leave the flag false.
            ZamowieniaTworzRezerwacje = true;
            UzwagledniaRezerwacjeStanow = true;
            // Must be computed here because the property is get-only. Its input,
            // NazwaAtrybutuAutomatycznego, is an expression-bodied constant, so reading it in the
            // constructor does not depend on any other member having been set. Every instance
            // derives the id from the same fixed text.
            IdAtrybutuAutomatycznego = Atrybut.WyliczId(NazwaAtrybutuAutomatycznego);
        }

        /// <summary>
        /// Required, but an enum always holds a value: an unset instance carries whichever
        /// ERPProviderzy member is numerically 0. The provider lists in the WidoczneTylkoDlaERP
        /// attributes below are written as values of this same enum, so a provider must exist in
        /// the enum before it can be named there.
        /// </summary>
        [UstawienieJestWymagane]
        [FriendlyName("System_ERP", "Nazwa providera ERP używanego przez synchronizator do eksportu i importu danych z i do platformy B2B")]
        public SdkEnum.ERPProviderzy ProviderERP { get; set; }
        /// <summary>
        /// Get-only with no setter, so it can be assigned only in the constructor and cannot change
        /// afterwards. It has no attributes, so it is not among the labelled settings.
        /// </summary>
        public int IdAtrybutuAutomatycznego { get; }
        /// <summary>
        /// Null on a new instance. Null and an empty array are different states, and code that
        /// reads this must handle both.
        /// </summary>
        [WymuszonyTypEdytora(TypEdytora.StringArray)]
        [FriendlyName("separator_atrybutow_w_cechach", "Separator atrybutów dla cech")]
        public char[] SeparatorAtrybutowWCechach { get; set; }

        /// <summary>
        /// The label text warns that the main language must not change in a running system. The
        /// value is also copied into JezykId of AtrybutRabatySkrocone and AtrybutGradacja on every
        /// read, so a change here shows up in those objects straight away.
        /// </summary>
        [FriendlyName("główny_język", "Główny język systemu - nie wolno zmieniać tego języka w działającym systemie bo pomieszają się tłumaczenia")]
        [PobieranieSlownikaApi("/api3/adminBeta/language/dictionary")]
        public int JezykIDDomyslny { get; set; }

        /// <summary>
        /// Required and null by default. Each char element is a separate separator, so a
        /// multi-character separator such as "-&gt;" can only be stored as its individual
        /// characters, not as one unit.
        /// </summary>
        [WymuszonyTypEdytora(TypEdytora.CharArray)]
        [UstawienieJestWymagane]
        [FriendlyName("SeparatoryDrzewkaKategorii", "Separatory kolejnych gałęzi i liści (poziomów) w drzewie kategorii")]
        public char[] SeparatoryDrzewkaKategorii { get; set; }

        /// <summary>
        /// Counted in whole months back from today. 0 makes the window start at today's midnight,
        /// and a negative value moves the start into the future.
        /// </summary>
        [FriendlyName("DokumentyIleMiesiecyPobieranie", "Z ilu miesięcy wstecz pobieramy dokumenty na b2b")]
        [UstawienieJestWymagane]
        public int DokumentyIleMiesiecyPobieranie { get; set; }

        /// <summary>
        /// Recomputed on every read from local DateTime.Now, truncated to midnight and then shifted
        /// with AddMonths. For example, with 3 months on the 31st, when the month three back has 30
        /// days, AddMonths clamps the result to the 30th of that month at 00:00. Two reads taken on
        /// either side of midnight return different days. AddMonths throws
        /// ArgumentOutOfRangeException if the result falls outside the DateTime range.
        /// </summary>
        public DateTime DokumentyOdKiedyPobierane => DateTime.Now.Date.AddMonths(-DokumentyIleMiesiecyPobieranie);

        /// <summary>
        /// Określa czy chcemy zapisywać zmaówienia do ERP'ów odpowiadających za wystwienie dokumentów wg cen netto
        /// </summary>
        public bool ZapisywanieZamowienDoERPODCenyNetto => true;


        /// <summary>
        /// Defaults to false, so this skip flag is off on a new instance until it is turned on.
        /// </summary>
        [FriendlyName("ignore_erp_employee", "Pomijać pobieranie pracowników z systemu ERP.")]
        public bool IgnoreErpEmploee { get; set; }

        /// <summary>
        /// Defaults to 0, which as a number of places means whole numbers. The setter also accepts
        /// negative values.
        /// </summary>
        [FriendlyName("RabatZaokraglacDoIluMiejsc", "Do ilu miejsc zaokrąglać rabat klienta")]
        public int RabatZaokraglacDoIluMiejsc { get; set; }

        [FriendlyName("CzyObslugiwacPoleNipWAdresieJakoKlienta", "Czy obslugiwac pole Nip w adresie jako klienta")]
        public bool CzyObslugiwacPoleNipWAdresieJakoKlienta { get; set; }

        /// <summary>
        /// The label text is the only contract stated for this query: it must return columns ID and
        /// Opis2 and contain a {0} placeholder inside an IN (...) clause for document ids. The
        /// property stores the text as is and runs no checks.
        /// </summary>
        [FriendlyName("Wlasny sql do pobierania dodatkowych danych do pozycji dokumentow", @"Sql musi zwracać kolumne ID (Id pozycji) oraz kolumne Opis2. Sql musi mieć ograniczenie Where Id dokumentow IN ({0}), przekład SELECT id, opis2 FROM tabela WHERE id_dokumentu IN ({0})")]
        public string WlasnySqlDoPobieraniaDodatkowychDanychPozycjiDokumentow { get; set; }

        /// <summary>
        /// Required, with choices drawn from the PoziomCenowy table. Because it is a plain int, an
        /// unset level reads as 0 and cannot be told apart from an id of 0, unlike the nullable ids
        /// elsewhere in this class.
        /// </summary>
        [FriendlyName("poziom_ceny_hurtowej", "Domyślny poziom ceny przed rabatem (hurtowa)")]
        [PobieranieSlownika_ZBazyDanych(typeof(PoziomCenowy))]
        [UstawienieJestWymagane]
        public int GetPriceLevelHurt { get; set; }

        /// <summary>
        /// Nip właściciela
        /// </summary>
        [FriendlyName("wlasciciel_nip", "Nip właściciela")]
        [UstawienieJestWymagane]
        public String wlasciciel_nip { get; set; }

        /// <summary>
        /// Klucz do API google
        /// </summary>
        [FriendlyName("google_api_key", "Klucz google api")]
        public string GoogleApiKey { get; set; }

        /// <summary>
        /// Fixed at 200 with no setter and no label, so it is a constant of the class rather than
        /// an editable setting.
        /// </summary>
        public int MaksimumWydrukowPDF => 200;

        /// <summary>
        /// Virtual, so a derived class can replace its accessors. Keys are int language ids, the
        /// same type as JezykIDDomyslny. It is null until assigned.
        /// </summary>
        public virtual Dictionary<int, LanguageDto> JezykiWSystemie { get; set; }

        /// <summary>
        /// Defaults to 0. The label says the unit is seconds per document, and no lower or upper
        /// bound is enforced here.
        /// </summary>
        [FriendlyName("max_czas_na_drukowanie_pdf", "Maksymalny czas w sekundach jaki będzie przeznaczony na drukowanie jednego pdf.")]
        public int MaksymalnyCzasDrukowaniaPdf { get; set; }


        /// <summary>
        /// Uses the same one-char-per-separator model as SeparatoryDrzewkaKategorii and stays null
        /// until configured.
        /// </summary>
        [FriendlyName("customer_group_separator", "Separator grup klientów")]
        [WymuszonyTypEdytora(TypEdytora.CharArray)]
        public char[] SeparatorGrupKlientow { get; set; }


        /// <summary>
        /// Has no initializer and is not set in the constructor, so a new instance holds the
        /// TrybPokazywaniaFiltrow member whose numeric value is 0.
        /// </summary>
        [FriendlyName("tryb_pokazywania_filtrow", "Tryb pokazywania filtrów w przypadku konfiguratorów (cech które są ze sobą połączone,opcja wymuszonej ścieżki nakazuje, wybór najpierw marki samochodu, modelu, silnika itp. Opcja wymuszonej ścieżki wpływa negatywnie na wydajność.")]
        public SdkEnum.TrybPokazywaniaFiltrow TrybPokazywaniaFiltrow { get; set; }

        #region Device IO

            #region Generalne

        /// <summary>
        /// True from the constructor, not from an attribute. The provider list on
        /// WidoczneTylkoDlaERP is only metadata, so the value stays true whichever provider is
        /// selected unless something changes it.
        /// </summary>
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Subiekt, SdkEnum.ERPProviderzy.NavireoWebServices, SdkEnum.ERPProviderzy.Wfmag, SdkEnum.ERPProviderzy.Nexo)]
        [FriendlyName("rezerwacja", "Czy przy zapisie dokumentów do ERP rezerwować stany")]
        public bool ZamowieniaTworzRezerwacje { get; set; }

        /// <summary>
        /// Stored as a raw string and not parsed here. The label describes the expected key=value
        /// format, and the value is null until set.
        /// </summary>
        [UstawienieJestWymagane]
        [FriendlyName("erp_cs", "Connectionstring do połączenia do bazy danych ERP - zwykle w postaci: Data Source={adres ip serwera, kropka jeśli jest na tym samym serwerze co synchronizator};Initial Catalog={nazwa bazy danych};User ID={nazwa uzytkownika};Password={haslo uzytkownika}.Jeśli synchronizator jest na tym samym komputerze co serwer, zamiast danych User / Password można podać Integrated Security=SSPI (co oznacza logowanie Windows)")]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Subiekt, SdkEnum.ERPProviderzy.SapSDK, SdkEnum.ERPProviderzy.Enova, SdkEnum.ERPProviderzy.Optima, SdkEnum.ERPProviderzy.Wfmag, SdkEnum.ERPProviderzy.CdnXl, SdkEnum.ERPProviderzy.NavireoWebServices, SdkEnum.ERPProviderzy.Nexo, SdkEnum.ERPProviderzy.Iluo)]

        public string ERPcs { get; set; }
        /// <summary>
        /// ERPLogin and ERPHaslo name exactly the same set of providers, so the login and password
        /// settings apply to the same ERP systems.
        /// </summary>
        [UstawienieJestWymagane]
        [FriendlyName("erp_login", "Login operatora w ERP")]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Subiekt, SdkEnum.ERPProviderzy.Enova, SdkEnum.ERPProviderzy.Optima, SdkEnum.ERPProviderzy.Wfmag, SdkEnum.ERPProviderzy.CdnXl, SdkEnum.ERPProviderzy.NavireoWebServices, SdkEnum.ERPProviderzy.Nexo, SdkEnum.ERPProviderzy.Vendo, SdkEnum.ERPProviderzy.SapSDK)]

        public string ERPLogin { get; set; }

        /// <summary>
        /// Also set to true in the constructor, so stock read from the ERP is reduced by
        /// reservations unless this is switched off.
        /// </summary>
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Enova, SdkEnum.ERPProviderzy.Optima, SdkEnum.ERPProviderzy.Subiekt, SdkEnum.ERPProviderzy.CdnXl, SdkEnum.ERPProviderzy.NavireoWebServices, SdkEnum.ERPProviderzy.Nexo, SdkEnum.ERPProviderzy.Vendo)]
        [FriendlyName("UzwagledniaRezerwacjeStanow", "Przy pobieraniu stanów z ERP pobieraj stan towarów pomniejszony o rezerwacje w ERP.")]
        public bool UzwagledniaRezerwacjeStanow { get; set; }

        /// <summary>
        /// Tied to a single provider, separate from ERPcs. The label describes it as the connection
        /// to a configuration database.
        /// </summary>
        [FriendlyName("erp_cs2", "Connectionstring do połączenia do bazy konfiguracyjnej.")]
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Optima)]
        public string ERPcs2 { get; set; }

        [FriendlyName("erp_haslo", "Hasło operatora w ERP")]
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Subiekt, SdkEnum.ERPProviderzy.Enova, SdkEnum.ERPProviderzy.Optima, SdkEnum.ERPProviderzy.Wfmag, SdkEnum.ERPProviderzy.CdnXl, SdkEnum.ERPProviderzy.NavireoWebServices, SdkEnum.ERPProviderzy.Nexo, SdkEnum.ERPProviderzy.Vendo, SdkEnum.ERPProviderzy.SapSDK)]
        public string ERPHaslo { get; set; }

        [Niewymagane]
        [FriendlyName("erp_cdn_xl_serwer_klucza", "CDN XL serwer klucza")]
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(new[] { SdkEnum.ERPProviderzy.CdnXl })]
        public string ERPSerwerKlucza { get; set; }

        /// <summary>
        /// Required for the listed providers and null by default. The path is stored as typed, with
        /// no existence check.
        /// </summary>
        [FriendlyName("katalog_programu_ksiegowego", "Katalog w którym zainstalowany jest program księgowy")]
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Subiekt, SdkEnum.ERPProviderzy.Enova, SdkEnum.ERPProviderzy.Optima, SdkEnum.ERPProviderzy.CdnXl, SdkEnum.ERPProviderzy.NavireoWebServices, SdkEnum.ERPProviderzy.Nexo, SdkEnum.ERPProviderzy.Vendo)]
        public string KatalogProgramuKsiegowego { get; set; }


        #endregion

        #region InsERT
        /// <summary>
        /// Null by default. Elements are ids from the Atrybut dictionary, and an int[] does not
        /// prevent duplicates or ids that do not exist.
        /// </summary>
        [FriendlyName("AtrybutyRodzin", "Atrybuty używane w rodzinach.")]
        [PobieranieSlownika_ZBazyDanych(typeof(Atrybut))]
        public int[] AtrybutyRodzin { get; set; }

        #endregion

        /// <summary>
        /// Holds a System.Type whose choices come from SlownikKlasProviderowWirtualnychProduktow.
        /// It is null until chosen, and the property itself does not check which type is stored.
        /// </summary>
        [FriendlyName("provider_wirtualne_produkty", "Metoda używana do budowy wirtualnych produktów")]
        [PobieranieSlownika(typeof(SlownikKlasProviderowWirtualnychProduktow))]
        public Type ProviderProduktyWirtualne { get; set; }

        /// <summary>
        /// Null until assigned. As a HashSet it keeps each Licencje value once, by that type's
        /// equality, so adding the same licence twice has no effect.
        /// </summary>
        [FriendlyName("Lic", "Licencje")]
        public HashSet<Licencje> Licenses { get; set; }

        /// <summary>
        /// Shown by payment provider through WidoczneDlaPlatnosci rather than by ERP provider. The
        /// label says it names a custom field that will receive the payment token.
        /// </summary>
        [FriendlyName("TPayKluczTokenuPlatnosci", "Nazwa pola własnego, do którego zapiszemy token płatności")]
        [WidoczneDlaPlatnosci(new[] { ProviderPlatnosciOnline.TPay })]
        public string TPayKluczTokenuPlatnosci { get; set; }

        [FriendlyName("CzyObslugiwacParsyDlaPracownikow", "Czy obsługiwać parsy dla pracowników.")]
        public bool CzyObslugiwacParsyDlaPracownikow { get; set; }

        /// <summary>
        /// Defaults to false, matching the label text, so no image conversion happens on a new
        /// instance.
        /// </summary>
        [FriendlyName("Czy konwertować zdjęcia na format Webp", "Konwertuje zawartośc wszystkich plików graficznych platformy na format Webp - domyślnie false.")]
        public bool KonwertujZdjeciaNaFormatWebp { get; set; }

        #region Enova

        /// <summary>
        /// The string settings in this region hold names of custom fields on the ERP side. They are
        /// null by default and are not checked against the ERP here.
        /// </summary>
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Enova)]
        [FriendlyName("EnovaPoleDopobieraniaZDokumentow", "Nazwa cechy jaka ma być pobierania z pozycji dokumentu jako opis pozycji")]
        public string EnovaPoleDoPobieraniaZDokumentow { get; set; }

        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Enova)]
        [FriendlyName("EnovaPoleDoZapisywaniaUwagNaPozycjiDokumentu", "Nazwa cechy do zapisywania uwag o pozycji dokumentu")]
        public string EnovaPoleDoZapisywaniaUwagNaPozycjiDokumentu { get; set; }

        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Enova)]
        [FriendlyName("EnovaPole2DoZapisywaniaUwagNaPozycjiDokumentu", "Nazwa cechy do zapisywania długich uwag o pozycji dokumentu")]
        public string EnovaPole2DoZapisywaniaUwagNaPozycjiDokumentu { get; set; }

        /// <summary>
        /// Required. The label says this path must match the one set in the printer settings, and
        /// that match is not checked here.
        /// </summary>
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Enova)]
        [FriendlyName("EnovaTymczasowaSciezkaPDF", "Tymczasowa ścieżka do której będą generowane dokumenty pdf. Ścieżka tymczasowego katalogu musi być taka sama jak w ustawieniach drukarki.")]
        public string EnovaTymczasowaSciezkaPDF { get; set; }

        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Enova)]
        [FriendlyName("EnovaSqlDoPobieraniaWidocznychProduktow", "SQL do pobierania widocznych produktów, jeśli podany, będzie wykorzystany do pobrania Id widocznych produktów z Enovy")]
        public string EnovaSqlDoPobieraniaWidocznychProduktow { get; set; }

        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Enova)]
        [FriendlyName("EnovaPoleDoPobieraniaZDokumentow2", "Nazwa cechy jaka ma być pobierania z pozycji dokumentu jako opis 2 pozycji")]
        public string EnovaPoleDoPobieraniaZDokumentow2 { get; set; }

        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Enova)]
        [FriendlyName("EnovaPoleDoZapisuPlatnikaDokumentu", "Pole do zapisu płatnika dokumentu")]
        public string EnovaPoleDoZapisuPlatnikaDokumentu { get; set; }

        /// <summary>
        /// Marked required, but a bool always has a value, so an unconfigured instance simply reads
        /// false.
        /// </summary>
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Enova)]
        [UstawienieJestWymagane]
        [FriendlyName("EnovaZamowieniaBufor", "Czy zamówienia zapisywane są w buforze")]
        public bool EnovaZamowieniaBufor { get; set; }

        /// <summary>
        /// Despite its generic name, this is visible only for one provider. OptimaNazwaFirmy and
        /// WfmagNazwaFirmy are separate properties for other providers.
        /// </summary>
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Enova)]
        [FriendlyName("enova_firma", "Nazwa firmy Enova do logowania ERP")]
        public string NazwaFirmy { get; set; }

        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Enova)]
        [FriendlyName("enova_wczytuj_extensiony", "Czy dla enowy wczytywać dodatkowe extensiony.")]
        public bool EnovaLadujExtensiony { get; set; }

        [FriendlyName("EnovaAdjustOrderItemQuantityToStockState", "Dopasuj ilość towaru na pozycji zamówienia do stanu magazynowego")]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Enova)]
        public bool EnovaAdjustOrderItemQuantityToStockState { get; set; }

        #endregion

        #region Iluo

        /// <summary>
        /// According to the labels, this flag changes what IluoApiServer and IluoApiServerPort
        /// point to: the API server itself, or a dispatch service that returns the current server
        /// address.
        /// </summary>
        [FriendlyName("IluoApiUseDispatchApi", "API wykorzystuje Dispatch API, które zwraca adres aktualnego serwera ILUO API")]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Iluo)]
        public bool IluoApiUseDispatchApi { get; set; }

        /// <summary>
        /// Defaults to 0, and the int accepts values outside the TCP port range 0–65535 because no
        /// bound is enforced.
        /// </summary>
        [FriendlyName("IluoApiServerPort", "Port serwera ILUO API (lub ILUO Dispatch, jeśli zaznaczona jest opcja IluoApiUseDispatchApi)")]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Iluo)]
        public int IluoApiServerPort { get; set; }

        /// <summary>
        /// Defaults to 0 days. The label counts the days from the date the order is placed.
        /// </summary>
        [FriendlyName("IluoLeadTimeDays", "Termin realizacji zamówienia w dniach od daty złożenia zamówienia")]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Iluo)]
        public int IluoLeadTimeDays { get; set; }

        [FriendlyName("IluoApiServer", "Host serwera API ILUO (lub ILUO Dispatch, jeśli zaznaczona jest opcja IluoApiUseDispatchApi)")]
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Iluo)]
        public string IluoApiServer { get; set; }

        [FriendlyName("IluoApiUsername", "API ILUO - nazwa użytkownika")]
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Iluo)]
        public string IluoApiUsername { get; set; }

        [FriendlyName("IluoApiToken", "API ILUO - token")]
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Iluo)]
        public string IluoApiToken { get; set; }

        [FriendlyName("IluoErpLogin", "Login użytkownika w systemie ILUO")]
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Iluo)]
        public string IluoErpLogin { get; set; }

        [FriendlyName("IluoErpPassword", "Hasło użytkownika w systemie ILUO")]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Iluo)]
        public string IluoErpPassword { get; set; }

        /// <summary>
        /// The label lists pdf, xls and xlsx, but any string is accepted, and the property does not
        /// normalise case.
        /// </summary>
        [FriendlyName("IluoReportFormat", "Format raportu", FriendlyOpis = "Obsługiwane formaty to: pdf, xls, xlsx")]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Iluo)]
        public string IluoReportFormat { get; set; }

        /// <summary>
        /// Kept as raw JSON text and not parsed here, so malformed JSON is only detected where it
        /// is read.
        /// </summary>
        [FriendlyName("IluoReportParameters", "Parametry raportu", FriendlyOpis = "Lista parametrów w formacie JSON wg klucza \"nazwa\": \"wartość\"")]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Iluo)]
        public string IluoReportParameters { get; set; }

        /// <summary>
        /// The label says an empty value means no filtering and that the named ERP field must hold
        /// true or false. A set name that does not match a field is not detected here.
        /// </summary>
        [FriendlyName("IluoClientVisibilityAdditionalFieldName", "Nazwa pola dodatkowego klienta odpowiadającego za pobieranie klienta z ERP do B2B", FriendlyOpis = "Jeśli ustawione, synchronizator pominie klientów bez tego pola w ERP. Pole musi być typu bool (true,false). ")]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Iluo)]
        public string IluoClientVisibilityAdditionalFieldName { get; set; }

        #endregion

        #region Navireo
        /// <summary>
        /// Nullable, so null means no definable document id has been given, which is distinct from
        /// an id of 0.
        /// </summary>
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.NavireoWebServices)]
        [FriendlyName("navireo_id_dokumentu_definowalnego", "Id dokumentu definiowalnego jakim zapisać zamówienie do Navireo.")]
        public int? NavireoIdDokumentuDefinowalnego { get; set; }

        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.NavireoWebServices)]
        [FriendlyName("NavireoImportujNoweAdresy", "Czy podczas importu zamówień dodawać nowe adresy")]
        public bool NavireoImportujNoweAdresy { get; set; }
        #endregion

        #region NEXO

        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Nexo)]
        [FriendlyName("NexoWlaczBlokadeCeny", "Ustawienie określające czy podczas importu zamówienia mamy blokować cene na pozycji zamówienia")]
        public bool NexoWlaczBlokadeCeny { get; set; }

        /// <summary>
        /// With no initializer, an unset instance holds the RabatTyp member whose value is 0. The
        /// label says that when nothing is chosen, no discounts are created.
        /// </summary>
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Nexo)]
        [WymuszonyTypEdytora(TypEdytora.CharArray)]
        [SlownikZEnuma(typeof(SdkEnum.RabatTyp))]
        [FriendlyName("Nexo_typ_rabatow_z_cennikow_dodatkowych", "Typ rabatu jaki ustawić z cenników dodatkowych. Jeśli nic nie wybrane, rabatu nie tworzą się")]
        public SdkEnum.RabatTyp NexoTypRabatu_zCennikowDodatkowych { get; set; }

        /// <summary>
        /// Uses the same dictionary class as
        /// OptimaPoleProduktuWKtorymZapisanyJestMagazynNaJakiZapisaCPozycje, so both providers
        /// choose from the same product string fields.
        /// </summary>
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Nexo)]
        [FriendlyName("NexoPoleProduktuWKtorymZapisanyJestMagazynNaJakiZapisaCPozycje", "Pole produktu w którym zapisany jest magazyn na jaki zapisać pozycje")]
        [PobieranieSlownika(typeof(SLownikPolaStringoweDlaProduktu))]
        public string NexoPoleProduktuWKtorymZapisanyJestMagazynNaJakiZapisaCPozycje { get; set; }
        #endregion

        #region Optima

        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Optima)]
        [FriendlyName("optima_nazwa_firmy", "Nazwa podmiotu z jakim łaczy się optima.")]
        public string OptimaNazwaFirmy { get; set; }

        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Optima)]
        [FriendlyName("optima_seria_dokumentu", "Seria dokumentów do pobierania z optimy.")]
        public string OptimaSeriaDokumentu { get; set; }

        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Optima)]
        [FriendlyName("optima_nazwa_dokumentu", "Nazwa dokumentów do zapisywania zamówień i do pobierania w Optimie.")]
        public string OptimaNazwaDokumentu { get; set; }

        /// <summary>
        /// An array of enum values that is null by default. Null and an empty array are different
        /// states for the code that reads it.
        /// </summary>
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Optima)]
        [FriendlyName(nameof(JakieModulyOptima), "Jakie moduły mają być włączone")]
        public SdkEnum.ModulyOptima[] JakieModulyOptima { get; set; }

        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Optima)]
        [FriendlyName("OptimaTypKursuWalut", "Typ z którego pobierać kurs walut - Symbol")]
        public string OptimaTypKursuWalut { get; set; }

        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Optima)]
        [FriendlyName("OptimaGrupaDlaOdbiorcyRO", "Grupa która ustawimy dla nowego klienta w przypadku ustawiania adresu odbiorcy.")]
        public string OptimaGrupaUstawianaDlaAdresuOdbiorcyRO { get; set; }

        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Optima)]
        [FriendlyName("OptimaUstawAdresJakoOdbiorcaNaRO", "Ustaw adres dostawy wybrany w koszyku na RO jako odbiorcę.")]
        public bool OptimaUstawAdresJakoOdbiorceNaRo { get; set; }

        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Optima)]
        [FriendlyName("OptimaDefinicjaDokumentuZDataDostawy", "Definicja dokumentu z ktorej pobierać najbliższą datę dostawy.")]
        public string OptimaDefinicjaDokumentuZDataDostawy { get; set; }

        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Optima)]
        [FriendlyName("OptimaPoleProduktuWKtorymZapisanyJestMagazynNaJakiZapisaCPozycje", "Pole produktu w którym zapisany jest magazyn na jaki zapisać pozycje")]
        [PobieranieSlownika(typeof(SLownikPolaStringoweDlaProduktu))]
        public string OptimaPoleProduktuWKtorymZapisanyJestMagazynNaJakiZapisaCPozycje { get; set; }

        /// <summary>
        /// Nullable, so null leaves the store unspecified, and any int, 0 included, counts as a
        /// chosen id.
        /// </summary>
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Optima)]
        [FriendlyName("OptimaIdESklepuDoPobieraniaParsow", "Id Esklepu z którego produkty będą brane pod uwage podczas synchronizacji parsów.")]
        public int? OptimaIdESklepuDoPobieraniaParsow { get; set; }

        /// <summary>
        /// An enum with no initializer, so an unset instance holds the OptimaRodzajOdbiorcy member
        /// whose value is 0.
        /// </summary>
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Optima)]
        [FriendlyName("OptimaRodzajJakiUstawicDlaNowegoOdbiorcy", "Rodzaj jaki ustawić dla nowego odbiorcy")]
        [SlownikZEnuma(typeof(SdkEnum.OptimaRodzajOdbiorcy))]
        public SdkEnum.OptimaRodzajOdbiorcy OptimaRodzajJakiUstawicDlaNowegoOdbiorcy { get; set; }

        #endregion

        #region Sap

        /// <summary>
        /// The label asks for host and port together in one string, as host:port, with no split or
        /// check here.
        /// </summary>
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.SapSDK)]
        [FriendlyName("SapAdresSerweraLicencji", "Adres serwera licencji SAP - host:port")]
        public string SapAdresSerweraLicencji { get; set; }

        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.SapSDK)]
        [FriendlyName("SapSciezkaKataloguPdf", "Ścieżka do katalogu, w którym zapisane są pdfy")]
        public string SapSciezkaKataloguPdf { get; set; }

        /// <summary>
        /// This region mixes settings for two provider values: SapSDK above and SapHana from here
        /// on. Each property is tied to only one of them.
        /// </summary>
        [FriendlyName("SapHanaAddProductParsNonZeroPrice", "Dodaj pars produktów określający czy produkt posiada niezerową cenę")]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.SapHana)]
        public bool SapHanaAddProductParsNonZeroPrice { get; set; }

        [FriendlyName("SapHanaAddProductParsCurrencyPrice", "Dodaj pars produktów zawierający cenę oraz jej walutę")]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.SapHana)]
        public bool SapHanaAddProductParsCurrencyPrice { get; set; }

        [FriendlyName("SapHanaApiIsHttpsScheme", "API - schemat HTTPS")]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.SapHana)]
        public bool SapHanaApiIsHttpsScheme { get; set; }

        [FriendlyName("SapHanaSkipClientsWithoutContactPersons", "Pomiń klientów, którzy nie mają w swojej strukturze żadnej osoby kontaktowej")]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.SapHana)]
        public bool SapHanaSkipClientsWithoutContactPersons { get; set; }

        /// <summary>
        /// Defaults to 0. The label gives the unit as milliseconds, and no lower bound is enforced.
        /// </summary>
        [FriendlyName("SapHanaApiTimeout", "Timeout dla zapytań API (w milisekundach)")]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.SapHana)]
        public int SapHanaApiTimeout { get; set; }

        /// <summary>
        /// Nullable, so a missing port (null) is kept apart from 0, unlike the int port in the Iluo
        /// region.
        /// </summary>
        [FriendlyName("SapHanaApiUrlPort", "API - port")]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.SapHana)]
        public int? SapHanaApiUrlPort { get; set; }

        [FriendlyName("SapHanaApiUrlHost", "API - host")]
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.SapHana)]
        public string SapHanaApiUrlHost { get; set; }

        [FriendlyName("SapHanaApiUsername", "API - nazwa użytkownika")]
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.SapHana)]
        public string SapHanaApiUsername { get; set; }

        [FriendlyName("SapHanaApiPassword", "API - hasło użytkownika")]
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.SapHana)]
        public string SapHanaApiPassword { get; set; }

        /// <summary>
        /// A raw string of semicolon-separated values. For example, "10;20" names two sales
        /// organizations, and splitting happens wherever the string is read.
        /// </summary>
        [FriendlyName("SapHanaSaleOrganizations", "Działy sprzedaży, z których pobierane będą dane. Wartości oddzielone średnikiem.")]
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.SapHana)]
        public string SapHanaSaleOrganizations { get; set; }

        [FriendlyName("SapHanaDistributionChannels", "Kanały dystrybucji, z których pobierane będą dane. Wartości oddzielone średnikiem.")]
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.SapHana)]
        public string SapHanaDistributionChannels { get; set; }

        /// <summary>
        /// The label says to leave this empty to reuse SapHanaSaleOrganizations for documents. The
        /// same rule applies to SapHanaDocumentDistributionChannels.
        /// </summary>
        [FriendlyName("SapHanaDocumentSaleOrganizations", "Działy sprzedaży, z których pobierane będą dokumenty. Wartości oddzielone średnikiem. Zostaw puste, jeśli działy sprzedaży są identyczne jak działy sprzedaży, z których pobierane są pozostałe dane.")]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.SapHana)]
        public string SapHanaDocumentSaleOrganizations { get; set; }

        [FriendlyName("SapHanaDocumentDistributionChannels", "Kanały dystrybucji, z których pobierane będą dokumenty. Wartości oddzielone średnikiem. Zostaw puste, jeśli kanały dystrybucji są identyczne jak kanały dystrybucji, z których pobierane są pozostałe dane.")]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.SapHana)]
        public string SapHanaDocumentDistributionChannels { get; set; }

        /// <summary>
        /// The label says an empty value means EU VAT customers are recognised some other way.
        /// Values are separated by semicolons.
        /// </summary>
        [FriendlyName("SapHanaEuVatSaleOrganizations", "Działy sprzedaży, z których klienci traktowani będą jako kontrahenci EU VAT. Wartości oddzielone średnikiem. Zostaw PUSTE, jeśli klienci rozróżniani są w inny sposób.")]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.SapHana)]
        public string SapHanaEuVatSaleOrganizations { get; set; }

        [FriendlyName("SapHanaEuVatDistributionChannels", "Kanały dystrybucji, z których klienci traktowani będą jako kontrahenci EU VAT. Wartości oddzielone średnikiem. Zostaw PUSTE, jeśli klienci rozróżniani są w inny sposób.")]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.SapHana)]
        public string SapHanaEuVatDistributionChannels { get; set; }

        [FriendlyName("SapHanaExcludedSellerGroups", "Grupy sprzedawców, które będą pomijane podczas pobierania kontrahentów z systemu SAP Hana. Wartości oddzielone średnikiem.")]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.SapHana)]
        public string SapHanaExcludedSellerGroups { get; set; }

        [FriendlyName("SapHanaLanguageKey", "Klucz języka wg którego pobieramy nazwy produktów.")]
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.SapHana)]
        public string SapHanaLanguageKey { get; set; }

        [FriendlyName("SapHanaMainClientEmailDomain", "Domena adresu mailowego dla głównego konta klienta.")]
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.SapHana)]
        public string SapHanaMainClientEmailDomain { get; set; }

        [FriendlyName("SapHanaPriceCondition", "Warunek dla cennika produktów.")]
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.SapHana)]
        public string SapHanaPriceCondition { get; set; }

        [FriendlyName("SapHanaPriceCurrencyParsCondition", "Warunek dla parsów walut produktów z cennika.")]
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.SapHana)]
        public string SapHanaPriceCurrencyParsCondition { get; set; }

        /// <summary>
        /// Values here are separated by commas, not by the semicolons used by the other list
        /// settings in this region.
        /// </summary>
        [FriendlyName("SapHanaPromotionConditions", "Warunki dla pobierania oznaczeń promocji. Wartości oddzielone przecinkiem.")]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.SapHana)]
        public string SapHanaPromotionConditions { get; set; }

        /// <summary>
        /// Per the label, an empty value turns off fetching discounts.
        /// SapHanaMaterialGroupsDiscountCondition follows the same rule for material-group
        /// discounts.
        /// </summary>
        [FriendlyName("SapHanaDiscountCondition", "Warunek dla rabatów - zostaw PUSTE, jeśli nie chcesz pobierać rabatów.")]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.SapHana)]
        public string SapHanaDiscountCondition { get; set; }

        [FriendlyName("SapHanaMaterialGroupsDiscountCondition", "Warunek dla rabatów grup materiałowych - zostaw PUSTE, jeśli nie chcesz pobierać rabatów grup materiałowych.")]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.SapHana)]
        public string SapHanaMaterialGroupsDiscountCondition { get; set; }

        [FriendlyName("SapHanaContactPersonDefaultIndicator", "Grupa VIP osoby kontaktowej, która będzie traktowana jako domyślna osoba kontaktowa klienta.")]
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.SapHana)]
        public string SapHanaContactPersonDefaultIndicator { get; set; }

        [FriendlyName("SapHanaContactPersonDepartment", "Dział osoby kontaktowej, której dane będą przypisane do konta klienta na platformie B2B.")]
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.SapHana)]
        public string SapHanaContactPersonDepartment { get; set; }

        [FriendlyName("SapHanaIncludeLzoneInAddressName", "Dodaj wartość z pola LZone do nazwy adresu klienta.")]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.SapHana)]
        public bool SapHanaIncludeLzoneInAddressName { get; set; }

        /// <summary>
        /// Nullable. Per the label, it gives how many leading characters of LZone are dropped
        /// before the value is added to the address name: with 2, "AB123" would contribute "123".
        /// It only matters when SapHanaIncludeLzoneInAddressName is true.
        /// </summary>
        [FriendlyName("SapHanaAmountOfLzoneCharacterToSkip", "Ilość początkowych znaków pola LZone która zostanie pominieta podczas dodawania go do nazwy adresu.")]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.SapHana)]
        public int? SapHanaAmountOfLzoneCharacterToSkip { get; set; }

        [FriendlyName("SapHanaRegionSPRAS", "Warunek dla pobierania regionów - język - pole SPRAS")]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.SapHana)]
        public string SapHanaRegionSPRAS { get; set; }
        #endregion

        #region Streamsoft PRESTiż

        /// <summary>
        /// A required raw connection string for this provider, separate from ERPcs and not parsed
        /// here.
        /// </summary>
        [FriendlyName("StreamsoftPrestizConnectionString", "Connection String do połaczenia z bazą danych systemu Stremsoft Prestiż")]
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.StreamsoftPrestiz)]
        public string StreamsoftPrestizConnectionString { get; set; }

        [FriendlyName("StreamsoftPrestizExchangeRateTableName", "Nazwa rodzaju tabeli kursowej, z której pobierana będzie tabela kursowa")]
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.StreamsoftPrestiz)]
        public string StreamsoftPrestizExchangeRateTableName { get; set; }

        #endregion Streamsoft PRESTiż

        #region Subiekt

        /// <summary>
        /// Fixed at 7 with no setter and no FriendlyName, so it is not an editable setting, and
        /// only the provider visibility attribute is attached to it.
        /// </summary>
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Subiekt)]
        public int SubiektStatusDokumentu => 7;

        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Subiekt)]
        [FriendlyName("SubiektImportujNoweAdresy", "Czy podczas importu zamówień dodawać nowe adresy")]
        public bool SubiektImportujNoweAdresy { get; set; }
        #endregion
        #endregion
        /// <summary>
        /// Expression-bodied, so it returns the same text on every call and is ready during
        /// construction, which is when the constructor reads it to compute
        /// IdAtrybutuAutomatycznego.
        /// </summary>
        public string NazwaAtrybutuAutomatycznego => "--auto--";

        /// <summary>
        /// Fixed with no setter, as are the two edge lengths below, so none of these three can be
        /// changed through the settings.
        /// </summary>
        public int ImageScalingSizeLimitKb => 40;

        /// <summary>
        /// The longer edge gets 1920 and the shorter edge 1080, so the limits refer to the image's
        /// orientation-independent edges.
        /// </summary>
        public int LengthOfTheLongerEdgeOfTheImageAfterScalingPx => 1920;

        public int LengthOfTheShorterEdgeOfTheImageAfterScalingPx => 1080;
        /// <summary>
        /// Builds a new object on every read: an inner Atrybut with name and id -7 is passed to
        /// another Atrybut constructor. JezykId is read from JezykIDDomyslny at that moment, and
        /// two reads never return the same reference.
        /// </summary>
        public Atrybut AtrybutRabatySkrocone => new Atrybut(new Atrybut("Rabaty skrócone", -7)
        {
            Symbol = "automatyczne_RabatySkrocone",
            Kolejnosc = -9999,
            PokazujNaLiscieProduktow = true,
            PokazujWWyszukiwaniu = true,
            JezykId = JezykIDDomyslny
        });
        /// <summary>
        /// Built in the same way as AtrybutRabatySkrocone, differing only in name, id (-4) and
        /// Symbol. It is likewise rebuilt on every read and picks up the current JezykIDDomyslny.
        /// </summary>
        public Atrybut AtrybutGradacja => new Atrybut(new Atrybut("Gradacja", -4)
        {
            Symbol = "automatyczne_Gradacja",
            Kolejnosc = -9999,
            PokazujNaLiscieProduktow = true,
            PokazujWWyszukiwaniu = true,
            JezykId = JezykIDDomyslny
        });

        /// <summary>
        /// The three Vendo API settings are all required for that provider and null by default. The
        /// address is stored exactly as entered.
        /// </summary>
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Vendo)]
        [FriendlyName("ApiAdresVendo", "Adres do Api vendo")]
        public string ApiAdresVendo { get; set; }

        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Vendo)]
        [FriendlyName("ApiKontoVendo", "Konto do Api vendo")]
        public string ApiKontoVendo { get; set; }

        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Vendo)]
        [FriendlyName("ApiHasloVendo", "Haslo do konta Api vendo")]
        public string ApiHasloVendo { get; set; }

        /// <summary>
        /// Depends on the order in VertoCustomerAddressTypes: the label treats the first listed
        /// address type as the main address.
        /// </summary>
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Verto)]
        [FriendlyName("VertoMainAddressOnlyLast", "Pobierz tylko najnowszy adres główny (wpisany jako pierwszy typ adresu w ustawieniu VertoCustomerAddressTypes).")]
        public bool VertoMainAddressOnlyLast { get; set; }

        [FriendlyName("VertoLogStockRequestsAndResponses", "Loguj żądania i odpowiedzi serwera podczas pobierania stanów magazynowych.")]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Verto)]
        public bool VertoLogStockRequestsAndResponses { get; set; }


        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Verto)]
        [FriendlyName("VertoOnlyAddressesWithName", "Pobierz tylko adresy, które posiadają nazwę adresu.")]
        public bool VertoOnlyAddressesWithName { get; set; }

        /// <summary>
        /// Required, but as a long it reads 0 when unset, so only the code using it can tell a
        /// missing id from a real 0.
        /// </summary>
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Verto)]
        [FriendlyName("VertoAuxiliaryUnitsProcedureId", "Identyfikator procedury: jednostki dodatkowe kartotek")]
        public long VertoAuxiliaryUnitsProcedureId { get; set; }

        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Verto)]
        [FriendlyName("VertoCountriesProcedureId", "Identyfikator procedury: kraje")]
        public long VertoCountriesProcedureId { get; set; }

        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Verto)]
        [FriendlyName("VertoCurrenciesProcedureId", "Identyfikator procedury: waluty")]
        public long VertoCurrenciesProcedureId { get; set; }

        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Verto)]
        [FriendlyName("VertoCustomersProcedureId", "Identyfikator procedury: kontrahenci")]
        public long VertoCustomersProcedureId { get; set; }

        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Verto)]
        [FriendlyName("VertoDefinitionsProcedureId", "Identyfikator procedury: definicje")]
        public long VertoDefinitionsProcedureId { get; set; }

        /// <summary>
        /// Not marked required, and the label gives 0 as the value for "not used", which is also
        /// what an unset instance holds.
        /// </summary>
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Verto)]
        [FriendlyName("VertoPlannedDeliveryDateProcedureId", "Identyfikator procedury: planowana data dostawy (0, jeśli nie jest wykorzystywane)")]
        public long VertoPlannedDeliveryDateProcedureId { get; set; }

        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Verto)]
        [FriendlyName("VertoProvincesProcedureId", "Identyfikator procedury: regiony")]
        public long VertoProvincesProcedureId { get; set; }

        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Verto)]
        [FriendlyName("VertoSalePricesDefinitionsProcedureId", "Identyfikator procedury: definicje cen sprzedaży")]
        public long VertoSalePricesDefinitionsProcedureId { get; set; }

        /// <summary>
        /// Per the label, the values are semicolon-separated and ordered from lowest to highest
        /// priority. For example, "CUSTOMER_GROUP;CUSTOMER" would give customer agreements the
        /// highest priority.
        /// </summary>
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Verto)]
        [FriendlyName("VertoAgreementTypePriorityOrder", "Rodzaje umów, oddzielone średnikiem, posortowane w kolejności przetwarzania (od najmniejszego priorytetu do największego priorytetu). Dozwolone wartości to: CUSTOMER, CUSTOMER_GROUP")]
        [Niewymagane]
        public string VertoAgreementTypePriorityOrder { get; set; }

        /// <summary>
        /// The label allows only PERCENT and PRICE, separated by semicolons, but any text is
        /// accepted here.
        /// </summary>
        [FriendlyName("VertoAllowedDiscountParameters", "Parametry upustu, oddzielone średnikiem, które bierzemy pod uwagę przy pobieraniu rabatów. Dozwolone wartości to: PERCENT, PRICE")]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Verto)]
        [Niewymagane]
        public string VertoAllowedDiscountParameters { get; set; }

        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Verto)]
        [FriendlyName("VertoApiHost", "Adres API Verto")]
        public string VertoApiHost { get; set; }

        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Verto)]
        [FriendlyName("VertoApiUserLogin", "Login użytkownika API Verto")]
        public string VertoApiUserLogin { get; set; }

        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Verto)]
        [FriendlyName("VertoApiUserPassword", "Hasło użytkownika API Verto")]
        public string VertoApiUserPassword { get; set; }

        /// <summary>
        /// The label says the parameters of preloaded features get the prefix Before_, so filters
        /// must use the prefixed names.
        /// </summary>
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Verto)]
        [FriendlyName("VertoArticleAttributesToPreload", "Nazwy cech, oddzielone średnikiem, które mają zostać wczytane podczas pobierania produktów. Umożliwia to wykorzystanie cech do filtrowania produktów. Parsy wstępnie wczytanych cech zostaną poprzedzone prefixem Before_")]
        [Niewymagane]
        public string VertoArticleAttributesToPreload { get; set; }

        /// <summary>
        /// The order of the semicolon-separated types matters because, per the label, the first one
        /// becomes the main address on the platform.
        /// </summary>
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Verto)]
        [FriendlyName("VertoCustomerAddressTypes", "Typy adresów, oddzielone średnikiem, które mają zostać wczytane podczas pobierania adresów kontrahenta. Typ adresu podany jako pierwszy traktowany będzie jako adres główny na platformie.")]
        public string VertoCustomerAddressTypes { get; set; }

        /// <summary>
        /// The limit of 5 characters is stored in an attribute, and the setter itself accepts
        /// longer strings.
        /// </summary>
        [MaksymalnaLiczbaZnakowAttribute(5)]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Verto)]
        [FriendlyName("VertoOrderNumberPrefix", "Prefiks zewnętrznego numeru zamówienia w systemie Verto. Maks. długość: 5 znaków.")]
        [Niewymagane]
        public string VertoOrderNumberPrefix { get; set; }

        /// <summary>
        /// Required, with semicolon-separated sale-place codes, and null until set.
        /// </summary>
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Verto)]
        [FriendlyName("VertoOrdersSalePlaces", "Kody miejsc sprzedaży, oddzielone średnikiem, z których mają być pobierane dokumenty sprzedaży.")]
        public string VertoOrdersSalePlaces { get; set; }

        [FriendlyName("VertoVirtualStockWarehouseCode", "Symbol magazynu, który uzupełniany będzie wg stanów wirtualnych produktu.")]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Verto)]
        [Niewymagane]
        public string VertoVirtualStockWarehouseCode { get; set; }

        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Verto)]
        [FriendlyName("VertoImportOrderAddressName", "Nazwa typu adresu wysyłkowego, który ma zostać wykorzystany podczas importowania adresu zamówienia z platformy.")]
        public string VertoImportOrderAddressName { get; set; }

        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Verto)]
        [FriendlyName("VertoImportOrderOneTimeAddressName", "Nazwa typu adresu jednorazowego, który ma zostać wykorzystany podczas importowania adresu zamówienia z platformy.")]
        public string VertoImportOrderOneTimeAddressName { get; set; }

        /// <summary>
        /// Per the label, an empty value means no status is set after an order is imported.
        /// </summary>
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Verto)]
        [FriendlyName("VertoImportOrderStateSymbol", "Symbol statusu zamówienia, które ma zostać ustawiony po zaimportowaniu zamówienia do systemu Streamsoft VERTO. Zostaw PUSTE, jeśli nie chcesz ustawiać statusu po zaimportowaniu zamówienia.")]
        [Niewymagane]
        public string VertoImportOrderStateSymbol { get; set; }

        /// <summary>
        /// Per the label, an empty value means sales documents are not filtered by status. The
        /// names are separated by semicolons.
        /// </summary>
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Verto)]
        [FriendlyName("VertoSaleDocumentStatesToImport", "Nazwy statusów dokumentów sprzedaży, oddzielone średnikiem, po których filtrowane będą pobierane dokumenty sprzedaży. Zostaw PUSTE, jeśli nie chcesz filtrować dokumentów sprzedaży po statusie.")]
        [Niewymagane]
        public string VertoSaleDocumentStatesToImport { get; set; }

        /// <summary>
        /// Required long ids that read 0 when unset. The virtual-stock procedure below has a
        /// separate id.
        /// </summary>
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Verto)]
        [FriendlyName("VertoStockProcedureId", "Identyfikator procedury do pobierania stanów magazynowych")]
        public long VertoStockProcedureId { get; set; }

        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Verto)]
        [FriendlyName("VertoVirtualStockProcedureId", "Identyfikator procedury do pobierania wirtualnych stanów magazynowych")]
        public long VertoVirtualStockProcedureId { get; set; }

        /// <summary>
        /// Required company name for this provider, separate from NazwaFirmy and OptimaNazwaFirmy.
        /// </summary>
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Wfmag)]
        [FriendlyName("wfmag_nazwa_firmy", "Nazwa podmiot w WFMAgu")]
        public string WfmagNazwaFirmy { get; set; }

        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Wfmag)]
        [FriendlyName("wfmag_zamowienia_magazyn", "Symbol magazynu wpisywany do zamownień, moze byc inny niz magazyn domyślny. Jesli klient nie stwierdził wpisac ten sam co domyslny")]
        public string WfmagMagazynZamowienia { get; set; }

        /// <summary>
        /// Nullable yet marked required. Per the labels, this id is used for orders and the next
        /// one for orders in a currency other than PLN.
        /// </summary>
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Wfmag)]
        [FriendlyName("wfmag_id_rachunku_zamowienia", "Id rachunku ustawiany podczas importu zamówienia")]
        public int? WfmagIdRachunkuZamowienia { get; set; }

        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Wfmag)]
        [FriendlyName("wfmag_id_rachunku_zamowienia_w_walucie_zagranicznej", "Id rachunku ustawiany podczas importu zamówienia w walucie zagranicznej - nie PLN")]
        public int? WfmagIdRachunkuZamowieniaWWalucieZagranicznej { get; set; }

        /// <summary>
        /// Marked required, but as a bool it defaults to false, which matches the label text
        /// describing it as off by default.
        /// </summary>
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.Wfmag)]
        [FriendlyName("wfmag_dodawaj_adres_do_zamówienia", "Domyślnie wyłączone, pozwala na dodawanie adresów do zamówienia - nie ustawiać bez konsultacji!")]
        public bool WfmagDodawajAdresDoZamowienia { get; set; }

        #region API CDN XL (cdn-api-2)
        /// <summary>
        /// The settings in this region are all required for one provider. Their int members read 0
        /// until assigned.
        /// </summary>
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.CdnXl)]
        [FriendlyName("xl_baza", "Nazwa bazy podmiotu")]
        public string BazaXl { get; set; }

        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.CdnXl)]
        [FriendlyName("xl_typ_dokumentu_zam", "Xl typ dokumnetu zamówienia na platformie")]
        public int XlTypDokumentuZamowienia { get; set; }

        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.CdnXl)]
        [FriendlyName("xl_firma_id", "Xl id firmy")]
        public int XlIdFirmy { get; set; }

        /// <summary>
        /// The label ties this value to a column in the provider's currency-rate table. As an int
        /// it reads 0 when unset.
        /// </summary>
        [UstawienieJestWymagane]
        [WidoczneTylkoDlaERP(SdkEnum.ERPProviderzy.CdnXl)]
        [FriendlyName("CDN XL poziom kursu", "CDN XL pobierany poziom kursu (WaE_Lp z tabeli cdn.walelem)")]
        public int XlPoziomKursu { get; set; }
        #endregion
    }

}
