using EvroTec.Hurt.Api.SdkModel.SdkEnum;

namespace EvroTec.Hurt.Api.SdkModel.Sync.Config
{
    /// <summary>
    /// All classes in this file derive from ConfigSyncBase. Unset bool settings read as false,
    /// unset int settings read as 0, and unset strings and arrays read as null.
    /// </summary>
    public  class ConfigOptima : ConfigSyncBase
    {  

        public string OptimaNazwaFirmy { get; set; }
        public string OptimaSeriaDokumentu { get; set; }
        public string OptimaNazwaDokumentu { get; set; }       
        /// <summary>
        /// An array that may be null when not configured. Check before iterating.
        /// </summary>
        public ModulyOptima[] JakieModulyOptima { get; set; }
        public string OptimaTypKursuWalut { get; set; }
        /// <summary>
        /// Podajemy jaką nazwę grupy odbiorców dostaną adresy zarejestrowane jako magazynu firmy
        /// w ARO będziemy je filtrować po etykietach i nazwie grupy odbiorców.    
        /// </summary>
        public string OptimaGrupaUstawianaDlaAdresuOdbiorcyRO { get; set; }
        /// <summary>
        /// Off unless explicitly set to true.
        /// </summary>
        public bool OptimaUstawAdresJakoOdbiorceNaRo { get; set; }
        /// <summary>
        /// Podanie typu documentu z zwłoką
        /// </summary>
        public string OptimaDefinicjaDokumentuZDataDostawy { get; set; }

        public string OptimaPoleProduktuWKtorymZapisanyJestMagazynNaJakiZapisaCPozycje { get; set; }

        /// <summary>
        /// Podajemy z wtrees id esklepu z jakiego formy mają się pobierać parsy sprzętowe np.
        /// Producent, Marka, Model ,Opis1 ,Waluta cenowa,Cena zakupu netto.
        /// </summary>
        public int? OptimaIdESklepuDoPobieraniaParsow { get; set; }

        /// <summary>
        /// An unset value reads as the enum value 0.
        /// </summary>
        public OptimaRodzajOdbiorcy OptimaRodzajJakiUstawicDlaNowegoOdbiorcy { get; set; }
    }

 

    /// <summary>
    /// Both settings are plain strings and stay null unless set.
    /// </summary>
    public class ConfigSap : ConfigSyncBase
    {
        public string SapAdresSerweraLicencji { get;set; }

        public string SapSciezkaKataloguPdf { get;set; }
    }

    /// <summary>
    /// Non-nullable settings here fall back to false or 0 when absent. Nullable ones keep null,
    /// which differs from an explicit 0.
    /// </summary>
    public class ConfigSapHana : ConfigSyncBase
    {
        public bool SapHanaAddProductParsNonZeroPrice { get; set; }

        public bool SapHanaApiIsHttpsScheme { get; set; }

        public bool SapHanaSkipClientsWithoutContactPersons { get; set; }

        /// <summary>
        /// Reads as 0 when not configured.
        /// </summary>
        public int SapHanaApiTimeout { get; set; }

        /// <summary>
        /// Null means no port is given, which is not the same as port 0.
        /// </summary>
        public int? SapHanaApiUrlPort { get; set; }

        public string SapHanaApiUrlHost { get; set; }

        public string SapHanaApiUsername { get; set; }

        public string SapHanaApiPassword { get; set; }

        public string SapHanaSaleOrganizations { get; set; }

        public string SapHanaDistributionChannels { get; set; }

        public string SapHanaDocumentSaleOrganizations { get; set; }

        public string SapHanaDocumentDistributionChannels { get; set; }

        public string SapHanaEuVatSaleOrganizations { get; set; }

        public string SapHanaEuVatDistributionChannels { get; set; }

        public string SapHanaExcludedSellerGroups { get; set; }

        public string SapHanaLanguageKey { get; set; }

        public string SapHanaMainClientEmailDomain { get; set; }

        public string SapHanaPriceCondition { get; set; }

        public string SapHanaPromotionConditions { get; set; }

        public string SapHanaDiscountCondition { get; set; }

        public string SapHanaMaterialGroupsDiscountCondition { get; set; }

        public string SapHanaContactPersonDefaultIndicator { get; set; }

        public string SapHanaContactPersonDepartment { get; set; }

        public bool SapHanaIncludeLzoneInAddressName { get; set; }

        /// <summary>
        /// Null leaves the count unset, which differs from skipping 0 characters.
        /// </summary>
        public int? SapHanaAmountOfLzoneCharacterToSkip { get; set; }

        public bool SapHanaAddProductParsCurrencyPrice { get; set; }
        
        public string SapHanaPriceCurrencyParsCondition { get; set; }

        public string SapHanaRegionSPRAS { get; set; }

    }

    public class ConfigStreamsoftPrestiz : ConfigSyncBase
    {
        public string StreamsoftPrestizConnectionString { get; set; }

        public string StreamsoftPrestizExchangeRateTableName { get; set; }

        public string StreamsoftPrestizProductGroupSelectCustomQuery { get; set; }
    }

    public class ConfigSubiekt : ConfigSyncBase
    {
        public bool SubiektImportujNoweAdresy { get; set; }
        /// <summary>
        /// Reads as 0 when not configured.
        /// </summary>
        public int SubiektStatusDokumentu { get; set; }
    }

    public class ConfigVendo : ConfigSyncBase
    {
        public string ApiAdresVendo { get; set; }
        public string ApiKontoVendo { get; set; }
        public string ApiHasloVendo { get; set; }
    }

    /// <summary>
    /// Obsługa okresu magazynu: brak
    /// </summary>
    /// <remarks>
    /// Aktualna wersja Verto nie obsługuje okresu magazynu. Obiekt stanu magazynu nie posiada pola "storageMonth".
    /// </remarks>
    public class ConfigVerto : ConfigSyncBase
    {
        /// <summary>
        /// Czy przydzielać zawsze tylko jeden ostatni adres jako główny, jeśli jest ich kilka
        /// </summary>
        public bool VertoMainAddressOnlyLast { get; set; }

        /// <summary>
        /// Both flags default to false. The procedure ids below are long, not nullable, so any id
        /// left unset reads as 0.
        /// </summary>
        public bool VertoLogStockRequestsAndResponses { get; set; }
        public bool VertoOnlyAddressesWithName { get; set; }

        #region Identyfikatory procedur Verto

        /// <summary>
        /// API.USERS_TOKENS.UserId <br/>
        /// <c>SELECT u.Id FROM [Procedure] p JOIN [Definition] d ON d.Id = p.DefinitionId JOIN Users u ON u.Id = p.DefinedById WHERE p.DefinitionId = 19 ORDER BY p.Id DESC</c>
        /// </summary>
        public long VertoAuxiliaryUnitsProcedureId { get; set; }

        /// <summary>
        /// API.COUNTRIES.CountryId <br/>
        /// <c>SELECT p.Id FROM [Procedure] p JOIN [Definition] d ON d.Id = p.DefinitionId WHERE p.DefinitionId = 22 AND d.Status = 0 ORDER BY p.Id DESC</c>
        /// </summary>
        public long VertoCountriesProcedureId { get; set; }

        /// <summary>
        /// API.CURRENCIES.CurrencyId <br/>
        /// <c>SELECT p.Id FROM [Procedure] p JOIN [Definition] d ON d.Id = p.DefinitionId WHERE p.DefinitionId = 5 ORDER BY p.Id DESC</c>
        /// </summary>
        public long VertoCurrenciesProcedureId { get; set; }

        /// <summary>
        /// API.CUSTOMERS.CustomerId <br/>
        /// <c>SELECT p.Id FROM [Procedure] p JOIN [Definition] d ON d.Id = p.DefinitionId WHERE p.DefinitionId = 34 AND d.DocumentName NOT LIKE '%Import%' ORDER BY p.Id DESC</c>
        /// </summary>
        public long VertoCustomersProcedureId { get; set; }

        /// <summary>
        /// API.ORDER_DEFINITIONS.ID <br/>
        /// <c>SELECT p.Id FROM [Procedure] p JOIN [Definition] d ON d.Id = p.DefinitionId WHERE p.DefinitionId = 6 ORDER BY p.Id DESC</c>
        /// </summary>
        public long VertoDefinitionsProcedureId { get; set; }

        /// <summary>
        /// API.ORDER_ATTRIBUTES.AttributeName = <c>FromattedPlannedDeliveryDate</c> <br/>
        /// <c>SELECT p.Id FROM [Procedure] p WHERE p.DefinitionId = 
        /// (SELECT TOP 1 ad.DefinitionId FROM AttributeDefinition ad WHERE ad.AttributeId = (SELECT TOP 1 av.Id FROM AttributeValue av WHERE av.ObjectTypeId IN (1,8)
        /// AND av.Value = 'PlannedDeliveryDate') ORDER BY ad.Id DESC) ORDER BY p.Id DESC</c>
        /// </summary>
        public long VertoPlannedDeliveryDateProcedureId { get; set; }

        /// <summary>
        /// API.PROVINCES.ProvinceId <br/>
        /// <c>SELECT p.Id FROM [Procedure] p JOIN [Definition] d ON d.Id = p.DefinitionId WHERE p.DefinitionId = 23 AND d.DocumentName LIKE 'Województwa'
        /// ORDER BY p.Id DESC</c>
        /// </summary>
        public long VertoProvincesProcedureId { get; set; }

        /// <summary>
        /// API.PRICES_DEFINITIONS.Id <br/>
        /// <c>SELECT p.Id FROM [Procedure] p JOIN [Definition] d ON d.Id = p.DefinitionId WHERE p.DefinitionId = 20 ORDER BY p.Id DESC</c>
        /// </summary>
        public long VertoSalePricesDefinitionsProcedureId { get; set; }

        /// <summary>
        /// API.STORAGES.StorageId <br/>
        /// <c>SELECT TOP 1 p.Id FROM [Procedure] p JOIN [Definition] d ON d.Id = p.DefinitionId WHERE p.DefinitionId = 7 ORDER BY p.Id DESC</c> <br/>
        /// </summary>
        public long VertoStockProcedureId { get; set; }

        /// <summary>
        /// API.STORAGES.StorageId <br/>
        /// <c>SELECT TOP 1 p.Id FROM [Procedure] p JOIN [Definition] d ON d.Id = p.DefinitionId WHERE p.DefinitionId = 7 ORDER BY p.Id DESC</c> <br/>
        /// </summary>
        public long VertoVirtualStockProcedureId { get; set; }

        #endregion Identyfikatory procedur Verto

        /// <summary>
        /// Używane, gdy istnieje oddzielny typ umowy dla sprzętu niż dla usługi
        /// </summary>
        /// <remarks> Pierwszeństwo umowy domyślnej ("PriceFromDefinitionDefault": true) brane jest pod uwagę na końcu </remarks>
        /// <example>hierarchia: 3; 1; 2</example>
        public string VertoAgreementTypePriorityOrder { get; set; }

        /// <summary>
        /// These settings are single strings and stay null unless set.
        /// </summary>
        public string VertoAllowedDiscountParameters { get; set; }
        public string VertoApiHost { get; set; }
        public string VertoApiUserLogin { get; set; }
        public string VertoApiUserPassword { get; set; }
        public string VertoArticleAttributesToPreload { get; set; }
        public string VertoCustomerAddressTypes { get; set; }
        public string VertoOrderNumberPrefix { get; set; }
        public string VertoOrdersSalePlaces { get; set; }

        /// <summary>
        /// Magazyn wirtualny Evrotec
        /// </summary>
        /// <example>
        /// Definicja magazynu "Magazyn wirtualny Verto" na PRO, magazyn breary stanów DEMO: "Towary zamawiane" <br/>
        /// <c>SELECT s.Code FROM [Storage] s WHERE s.Id =
        /// (SELECT TOP 1 sd.StorageId FROM [StorageDefinition] sd WHERE sd.DefinitionId /* Id definicji/procedury */ = 2 ORDER BY sd.Id DESC)</c>
        /// </example>
        public string VertoVirtualStockWarehouseCode { get; set; }

        /// <summary>
        /// Dodawany atrybut w Verto z nazwą adresu z Evrotec, "EvroTec_NazwaAdresu_PotwierdzenieZamowienia" lub NULL, do wyłączenia dodawania
        /// </summary>
        public string VertoImportOrderAddressName { get; set; }

        /// <summary>
        /// Dodawany atrybut w Verto z nazwą adresu ,,jednorazowego", "EvroTec_NazwaAdresu", lub NULL, do wyłączenia dodawania
        /// </summary>
        public string VertoImportOrderOneTimeAddressName { get; set; }

        /// <summary>
        /// Dodawany atrybut w Verto ze statusem zamówienia z Evrotec jako "EvroTec_Status_PotwierdzenieZamowienia", lub NULL, do wyłączenia dodawania
        /// <example>W330 / Zamówienie wysłane</example>
        /// </summary>
        public string VertoImportOrderStateSymbol { get; set; }

        /// <example>W330/ZamówienieWysłane,o205wrealizacji,o602potwierdzone</example>
        /// <remarks>
        /// <c>SELECT CONCAT(TRIM(ds.Symbol), '/', REPLACE(TRIM(ds.[Name]), ' ', '')) FROM DocumentStates ds WHERE ds.ClassId = 3 AND ds.DefinitionId = 2
        /// ORDER BY ds.Id DESC</c> <br/>
        /// replace na:
        /// <c>['ą'<>'a', 'Ą'<>'A', 'ę'<>'e', 'Ę'<>'E', 'ś'<>'s', 'Ś'<>'S', 'ł'<>'l', 'Ł'<>'L', 'ń'<>'n', 'Ń'<>'N', 'ć'<>'c', 'Ć'<>'C', 'ż'<>'z', 'Ż'<>'Z', 'źż'<>'z ']</c>
        /// </remarks>
        public string VertoSaleDocumentStatesToImport { get; set; }
    }

    /// <summary>
    /// Obsługa okresu magazynu: data w formacie MMM (trzyliterowe skróty miesięcy: jan, feb, mar, apr, may, jun, jul, aug, sep, oct, nov, dec)
    /// </summary>
    public class ConfigWFMag : ConfigSyncBase
    {       
        public string WfmagNazwaFirmy { get;set; }

        public string WfmagMagazynZamowienia { get; set; }

        /// <summary>
        /// Both account ids are nullable. Null leaves an id unset, which differs from id 0.
        /// </summary>
        public int? WfmagIdRachunkuZamowienia { get; set; }

        public int? WfmagIdRachunkuZamowieniaWWalucieZagranicznej { get; set; }

        public int? WfmagIdKlasyfikacjiKlienta { get; set; }
        
        /// <summary>
        /// Off unless explicitly set to true.
        /// </summary>
        public bool WfmagDodawajAdresDoZamowienia { get; set; }

    }

    /// <summary>
    /// Obsługa okresu magazynu: okres z dokładmnością do dnia
    /// </summary>
    public  class ConfigXL : ConfigSyncBase
    {
        /// <summary>
        /// Ścieżka katalogu na serwerze gdzie leżą bazy sqlowe e360 (eScience) np. D:\Sage\Bazy\e360
        /// </summary>   
        public  string BazaXl { get; set; }
                
        /// <summary>
        /// Np.10
        /// </summary>
        public  int XlTypDokumentuZamowienia { get; set; }
        
        /// <summary>
        /// Np.4
        /// </summary>
        public  int XlIdFirmy { get; set; }

        /// <summary>
        /// Np.0
        /// </summary>
        public int XlPoziomKursu { get; set; }

    }



}
