/*
 * Builds the dependency-injection container that tasks resolve their services from. It wires
 * database access, script-based database updaters, module handling, and client, basket,
 * virtual-product, order and sub-account services. Most registrations are recipes, so nothing is
 * built until someone resolves it. The exceptions are the objects passed to RegisterInstance,
 * which exist already. Connection-bound services depend on lifetime: IDaneDostep shares one
 * connection for the whole container, while IQueryWrapper gives each child container its own
 * connection. Several factories resolve IConfigBLL, which is not registered here. They work only
 * after the start code has added it to the returned container.
 */
using System.Data.Common;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.BLL.ZewnetrznePolaczenia;
using EvroTec.Hurt.Core.BLL.ZewnetrzneProvideryMiast;
using EvroTec.Hurt.Core.BLL.Koszyk;
using EvroTec.Hurt.Core.Brokers.Implementation;
using EvroTec.Hurt.Core.Brokers.Interfaces;
using EvroTec.Hurt.Core.Builders;
using EvroTec.Hurt.Core.BusinessLogic;
using EvroTec.Hurt.Core.Contracts.Builders;
using EvroTec.Hurt.Core.Contracts.BusinessLogic;
using EvroTec.Hurt.Core.Contracts.Factories;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Modules;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.Contracts.Providers.AcceptanceTemplate;
using EvroTec.Hurt.Core.Contracts.Providers.SubAccount;
using EvroTec.Hurt.Core.Contracts.Providers.Basket;
using EvroTec.Hurt.Core.BLL.WirtualneProduktyProvidery;
using EvroTec.Hurt.Core.Contracts.Providers.Attribute;
using EvroTec.Hurt.Core.Contracts.Providers.Client;
using EvroTec.Hurt.Core.Contracts.Providers.Site;
using EvroTec.Hurt.Core.Contracts.Providers.Translation;
using EvroTec.Hurt.Core.Contracts.Providers.Coupon;
using EvroTec.Hurt.Core.Contracts.Providers.Form;
using EvroTec.Hurt.Core.Contracts.Providers.Point;
using EvroTec.Hurt.Core.Contracts.Providers.Unit;
using EvroTec.Hurt.Core.Contracts.Updaters;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.CustomProvider;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.DostepDane.DaneObiektu;
using EvroTec.Hurt.Core.Factories;
using EvroTec.Hurt.Core.FunkcjonalnosciModulowe;
using EvroTec.Hurt.Core.FunkcjonalnosciModulowe.Interface;
using EvroTec.Hurt.Core.Helper;
using EvroTec.Hurt.Core.Maile;
using EvroTec.Hurt.Core.Komponenty.Implementacje;
using EvroTec.Hurt.Core.Komponenty.Implementacje.Dokumenty;
using EvroTec.Hurt.Core.Komponenty.Interfejsy.Dokumenty;
using EvroTec.Hurt.Core.Komponenty.Interfejsy;
using EvroTec.Hurt.Core.Managers;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.Modules;
using EvroTec.Hurt.Core.Providers;
using EvroTec.Hurt.Core.Providers.AcceptanceTemplate;
using EvroTec.Hurt.Core.Providers.SubAccount;
using EvroTec.Hurt.Core.Providers.Basket;
using EvroTec.Hurt.Core.ProduktyWirtualne.Helpers;
using EvroTec.Hurt.Core.Providers.Attribute;
using EvroTec.Hurt.Core.Providers.Client;
using EvroTec.Hurt.Core.Providers.Site;
using EvroTec.Hurt.Core.Providers.Translation;
using EvroTec.Hurt.Core.Providers.Coupon;
using EvroTec.Hurt.Core.Providers.Form;
using EvroTec.Hurt.Core.Providers.Point;
using EvroTec.Hurt.Core.Providers.Unit;
using EvroTec.Hurt.Core.Updaters;
using EvroTec.Hurt.Core.Wrappers;
using EvroTec.Hurt.Model.Custom;
using EvroTec.Hurt.Model.Helpers;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Interfaces.ModulyPlatformy;
using EvroTec.Hurt.Model.ModulyPlatformy.Harmonogram;
using log4net;
using ServiceStack.OrmLite;
using Unity;
using Unity.Lifetime;

namespace EvroTec.Hurt.Start
{
    /// <summary>
    /// Kontener Unity z implementacjami projektu dla interfejsów, które rozwiązują uruchamiane zadania
    /// (start, ZadaniaDostep, moduły platformy i ich usługi, słowniki). Usługi są pojedyncze na proces;
    /// konfigurację (IConfigBLL) start rejestruje, gdy ją zbuduje.
    /// </summary>
    public static class KontenerPlatformy
    {
        /// <summary>
        /// Returns a fully registered container that the caller owns. Registering the same
        /// interface again later on this container replaces the mapping set here.
        /// </summary>
        public static IUnityContainer Zbuduj(UstawieniaStartu ustawienia)
        {
            // A new container on every call: two calls yield two separate sets of singletons and
            // separate database connections.
            var kontener = new UnityContainer();

            // Registered under UstawieniaStartu; several factories below also capture this same
            // object directly, so they all read the same settings.
            kontener.RegisterInstance(ustawienia);
            // Container-controlled lifetime makes every consumer in this container and its
            // children share one logger named EvroTec.Hurt.
            kontener.RegisterFactory<ILog>(c => LogManager.GetLogger("EvroTec.Hurt"), new ContainerControlledLifetimeManager());

            // Baza: SQLite z tabelami w bazie podłączonej jako dbo; usługi działają na jednym połączeniu (IDaneDostep).
            kontener.RegisterInstance<IDbConnectionFactory>(new OrmLiteConnectionFactory(ustawienia.ConnectionString));
            // The connection opens on the first resolve of IDaneDostep, not here. Because of the
            // container-controlled lifetime, that one open connection then serves every consumer,
            // including those resolved from child containers.
            kontener.RegisterFactory<IDaneDostep>(c => new DaneDostep(c.Resolve<IDbConnectionFactory>().OpenDbConnection()),
                new ContainerControlledLifetimeManager());
            // RegisterSingleton makes Unity build one instance per container on first resolve and
            // inject its constructor parameters from these registrations. A missing dependency
            // surfaces as a failure at that resolve, not during Zbuduj.
            kontener.RegisterSingleton<IRepoFactory, RepoFactory>();
            kontener.RegisterSingleton<IConfigCreator, ConfigCreator>();

            // Aktualizacja bazy: jedno połączenie na zakres (kontener podrzędny), zamykane razem z nim.
            kontener.RegisterFactory<IQueryWrapper>(c => new QueryWrapper((DbConnection)c.Resolve<IDbConnectionFactory>().OpenDbConnection()),
                new HierarchicalLifetimeManager());
            // No lifetime manager, so a new updater is built on every resolve. It takes
            // IQueryWrapper from the container that resolves it, which for a child container is
            // that child's own connection.
            kontener.RegisterFactory<ISqlScriptUpdater>(c => new SqlScriptUpdater(c.Resolve<IQueryWrapper>()));
            // The delegate captures the resolving container c, so each script type is built there
            // and shares that scope's IQueryWrapper. A resolved type that does not implement
            // ISkryptAktualizujacy ends in InvalidCastException.
            kontener.RegisterFactory<ICSharpScriptUdater>(c => new CSharpScriptUpdater(c.Resolve<IQueryWrapper>(),
                typ => (ISkryptAktualizujacy)c.Resolve(typ)));

            // Wspólne usługi logiki.
            kontener.RegisterSingleton<ICacheBll, CacheBll>();
            kontener.RegisterSingleton<IKomunikatBll, KomunikatBll>();
            kontener.RegisterSingleton<ILockHelper, LockHelper>();
            kontener.RegisterSingleton<IModulyDynamiczne, ModulyDynamiczne>();

            // Moduły z zadań: budowanie, sprawdzanie, słowniki pól, moduły synchronizacji, harmonogram.
            kontener.RegisterSingleton<IZadaniaDostep, ZadaniaDostep>();
            kontener.RegisterSingleton<IModuleManager, ModuleManager>();
            kontener.RegisterSingleton<ITestyKonfiguracji, TestyKonfiguracji>();
            kontener.RegisterSingleton<ISprawdzanieWymaganychPolModulu, SprawdzanieWymaganychPolModulu>();
            kontener.RegisterSingleton<ISprawdzanieWybranychWartosciPolModulu, SprawdzanieWybranychWartosciPolModulu>();
            kontener.RegisterSingleton<IRefleksjaOpisyObiektowDostep, RefleksjaOpisyObiektowDostep>();
            kontener.RegisterSingleton<IDictionaryProvider, DictionaryProvider>();
            kontener.RegisterSingleton<ISynchronizationModuleProvider, SynchronizationModuleProvider>();
            kontener.RegisterSingleton<IUruchamiaczHarmonogramu, UruchamiaczTaskRun>();

            // Usługi, których używają moduły platformy.
            kontener.RegisterSingleton<IClientManager, ClientManager>();
            kontener.RegisterSingleton<IClientProvider, ClientProvider>();
            kontener.RegisterSingleton<IDictionaryHelper, DictionaryHelper>();
            kontener.RegisterSingleton<IClientDocumentProvider, ClientDocumentProvider>();
            kontener.RegisterSingleton<IPunktyDostep, PunktyDostep>();
            // The deployment directory is read from the captured settings object when the first
            // resolve happens. The single instance then keeps both that path and the shared
            // IDaneDostep.
            kontener.RegisterFactory<IFileProvider>(c => new FileProvider(ustawienia.KatalogWdrozenia, c.Resolve<IDaneDostep>()), new ContainerControlledLifetimeManager());
            kontener.RegisterSingleton<IPointEntryProvider, PointEntryProvider>();
            kontener.RegisterSingleton<ICouponProvider, CouponProvider>();
            kontener.RegisterSingleton<ICouponCodeProvider, CouponCodeProvider>();
            kontener.RegisterSingleton<IFormTemplateProvider, FormTemplateProvider>();
            kontener.RegisterSingleton<IFormTemplateFieldProvider, FormTemplateFieldProvider>();
            kontener.RegisterSingleton<IFilledFormTemplateProvider, FilledFormTemplateProvider>();
            kontener.RegisterSingleton<IFilledFormTemplateFieldProvider, FilledFormTemplateFieldProvider>();
            kontener.RegisterSingleton<INotificationProvider, NotificationProvider>();

            // Skrypty aktualizacyjne: usługi, które rozwiązują skrypty C# (i tłumaczenia dla koszyka), oraz refleksja słowników.
            kontener.RegisterSingleton<ITranslationProvider, TranslationProvider>();
            kontener.RegisterSingleton<ITranslationCSharpScriptProvider, TranslationCSharpScriptProvider>();
            kontener.RegisterSingleton<IConfigManager, ConfigManager>();
            kontener.RegisterSingleton<IPageContentProvider, PageContentProvider>();
            kontener.RegisterSingleton<ITaskProvider, TaskProvider>();
            kontener.RegisterSingleton<IFormCsharpUpdateScriptsProvider, FormCsharpUpdateScriptsProvider>();
            kontener.RegisterSingleton<IReportProvider, ReportProvider>();
            kontener.RegisterSingleton<ISiteProvider, SiteProvider>();
            kontener.RegisterSingleton<IClientLightProvider, ClientLightProvider>();
            kontener.RegisterSingleton<IRefleksja, RefleksjaTypow>();
            // Zapisują na połączeniu skryptów (IQueryWrapper zakresu), w ich transakcji: tworzone przy każdym rozwiązaniu.
            kontener.RegisterType<IModulyPlatformyProvider, ModulyPlatformyProvider>();
            kontener.RegisterType<IAkcjeNaProduktachKlientaProvider, AkcjeNaProduktachKlientaProvider>();
            kontener.RegisterType<IRegulyPuntoweProvider, RegulyPuntoweProvider>();
            kontener.RegisterType<IRegulyKoszykaProvider, RegulyKoszykaProvider>();

            // Koszyk - usługi wokół koszyka (zdarzenia, produkty klienta, adresy, pliki, profil klienta).
            kontener.RegisterSingleton<IStatystyki, Statystyki>();
            kontener.RegisterSingleton<IProduktyKlienta, ProduktyKlienta>();
            kontener.RegisterSingleton<IProduktyBazowe, ProduktyBazowe>();
            kontener.RegisterSingleton<IKlienciDostep, KlienciDostep>();
            kontener.RegisterSingleton<IProfilKlientaDostep, ProfilKlientaDostep>();
            kontener.RegisterSingleton<Core.Contracts.Providers.Order.IOrderProvider, Core.Providers.Order.OrderProvider>();
            kontener.RegisterSingleton<IAddress2Provider, Address2Provider>();
            kontener.RegisterSingleton<IIndividualizationProvider, IndividualizationProvider>();
            kontener.RegisterSingleton<IUploadProvider, UploadProvider>();
            kontener.RegisterSingleton<Core.Contracts.Visualizers.IProductStockVisualizer, Core.Visualizers.ProductStockVisualizer>();

            // Koszyk: logika koszyków (repozytoria koszyków są w RepoWrapper), broker koszyków API i ich usługi.
            kontener.RegisterSingleton<IBasketBuilder, BasketBuilder>();
            kontener.RegisterSingleton<IBasketValueBuilder, BasketValueBuilder>();
            kontener.RegisterSingleton<IDiscount, Discount>();
            kontener.RegisterSingleton<IBasketProductQuantityCheckService, BasketProductQuantityCheckService>();
            kontener.RegisterSingleton<IPobieraniePozycjiDokumentu, PobieraniePozycjiDokumentu>();
            kontener.RegisterSingleton<IKoszykiDostep, KoszykiDostep>();
            kontener.RegisterSingleton<IBasketProvider, BasketProvider>();
            kontener.RegisterSingleton<IBasketItemProvider, BasketItemProvider>();
            kontener.RegisterSingleton<IBasketBrokerApi, BasketBrokerApi>();
            // Walidator adresu FedEx reguły koszyka ZewnetrznyWalidatorAdresuKoszyka: dane logowania z ustawień startu (TNT - z konfiguracji).
            kontener.RegisterInstance(ustawienia.FedEx);

            // Produkty wirtualne (część wirtualne): dostawca, którego typ wybiera ustawienie ProviderProduktyWirtualne
            // (brak, gdy puste), i usługi, których używają ElvorixVirtualProducts z ElvorixCvsProducts oraz CyriZo.
            kontener.RegisterSingleton<IAttributeProvider, AttributeProvider>();
            kontener.RegisterSingleton<IFeatureProvider, FeatureProvider>();
            kontener.RegisterSingleton<ICurrencyProvider, CurrencyProvider>();
            kontener.RegisterSingleton<IUnitProvider, UnitProvider>();
            // No lifetime manager: each resolve creates a fresh ElvorixCvsProducts with its
            // parameterless constructor, without container injection.
            kontener.RegisterFactory<IConvertCvsToVirtualProductService>(c => new ElvorixCvsProducts());
            // Each resolve reads the current configuration again. The is-pattern matches only a
            // non-null Type, so an empty setting yields null instead of a provider. Otherwise the
            // type is built through the container and cast to ProduktyWirtualneProvider. The cast
            // to ConfigSync throws InvalidCastException if IConfigBLL resolves to another
            // implementation, and the resolve fails if IConfigBLL is not registered yet.
            kontener.RegisterFactory<ProduktyWirtualneProvider>(c => ((ConfigSync)c.Resolve<IConfigBLL>()).ProviderProduktyWirtualne is System.Type typ
                ? (ProduktyWirtualneProvider)c.Resolve(typ) : null);

            // Usługi (newsletter, eksport obiektów, zamienniki, miasta TNT, kody pocztowe z CSV).
            kontener.RegisterSingleton<ICechyAtrybuty, CechyAtrybuty>();
            kontener.RegisterSingleton<IPriceLevelProvider, PriceLevelProvider>();
            // Built once with its parameterless constructor; the container injects nothing into it
            // and hands the same instance to every consumer.
            kontener.RegisterFactory<NewsletterBLL>(c => new NewsletterBLL(), new ContainerControlledLifetimeManager());
            kontener.RegisterSingleton<IZamiennikiDostep, ZamiennikiDostep>();
            // IConfigBLL is resolved only once, at the first resolve, and the single connection
            // object keeps whatever configuration instance it got then.
            kontener.RegisterFactory<IZewnetrznyProviderMiast>(c => new TNTZewnetrznyProviderMiast(new TNTZewnetrznePolaczenie(c.Resolve<IConfigBLL>())),
                new ContainerControlledLifetimeManager());
            // Built once from the CSV path in the start settings. The downloader and converter are
            // created directly, while the cache and logger come from the container.
            kontener.RegisterFactory<IPostalCodeFromCsvProvider>(c => new PostalCodeFromCsvProvider(ustawienia.PlikKodowPocztowych,
                c.Resolve<ICacheBll>(), new PobieraniePlikow(), new KonwerterCsv(), c.Resolve<ILog>()), new ContainerControlledLifetimeManager());

            // Zamówienia: finalizacja koszyka w zamówienie albo do akceptacji (subkonta, szablony akceptacji i limitów), stany.
            kontener.RegisterSingleton<IAcceptanceTemplateProvider, AcceptanceTemplateProvider>();
            kontener.RegisterSingleton<IAcceptanceTemplateLevelProvider, AcceptanceTemplateLevelProvider>();
            kontener.RegisterSingleton<ICostCenterProvider, CostCenterProvider>();
            kontener.RegisterSingleton<ISubAccountGroupProvider, SubAccountGroupProvider>();
            kontener.RegisterSingleton<ISubkontaDostep, SubkontaDostep>();
            kontener.RegisterSingleton<IZamowieniaDostep, ZamowieniaDostep>();
            kontener.RegisterSingleton<IProduktyStanBll, ProduktyStanBll>();

            // The caller must still register IConfigBLL on this container before resolving the
            // factories above that depend on it.
            return kontener;
        }
    }
}
