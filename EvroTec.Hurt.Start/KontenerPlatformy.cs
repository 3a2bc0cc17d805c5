using System.Data.Common;
using System.Linq;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.Interfejsy;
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
using EvroTec.Hurt.Core.Contracts.Providers.Basket;
using EvroTec.Hurt.Core.Contracts.Providers.Coupon;
using EvroTec.Hurt.Core.Contracts.Providers.Form;
using EvroTec.Hurt.Core.Contracts.Providers.Point;
using EvroTec.Hurt.Core.Contracts.Updaters;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.DostepDane.DaneObiektu;
using EvroTec.Hurt.Core.Factories;
using EvroTec.Hurt.Core.FunkcjonalnosciModulowe;
using EvroTec.Hurt.Core.FunkcjonalnosciModulowe.Interface;
using EvroTec.Hurt.Core.Helper;
using EvroTec.Hurt.Core.Komponenty.Implementacje;
using EvroTec.Hurt.Core.Komponenty.Implementacje.Dokumenty;
using EvroTec.Hurt.Core.Komponenty.Interfejsy.Dokumenty;
using EvroTec.Hurt.Core.Komponenty.Interfejsy;
using EvroTec.Hurt.Core.Managers;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.Modules;
using EvroTec.Hurt.Core.Providers;
using EvroTec.Hurt.Core.Providers.Basket;
using EvroTec.Hurt.Core.Providers.Coupon;
using EvroTec.Hurt.Core.Providers.Form;
using EvroTec.Hurt.Core.Providers.Point;
using EvroTec.Hurt.Core.Updaters;
using EvroTec.Hurt.Core.Wrappers;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Interfaces.ModulyPlatformy;
using EvroTec.Hurt.Model.ModulyPlatformy.Harmonogram;
using log4net;
using ServiceStack.OrmLite;
using Unity;
using Unity.Resolution;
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
        public static IUnityContainer Zbuduj(UstawieniaStartu ustawienia)
        {
            var kontener = new UnityContainer();

            kontener.RegisterInstance(ustawienia);
            kontener.RegisterFactory<ILog>(c => LogManager.GetLogger("EvroTec.Hurt"), new ContainerControlledLifetimeManager());

            // Baza: SQLite z tabelami w bazie podłączonej jako dbo; usługi działają na jednym połączeniu (IDaneDostep).
            kontener.RegisterInstance<IDbConnectionFactory>(new OrmLiteConnectionFactory(ustawienia.ConnectionString));
            kontener.RegisterFactory<IDaneDostep>(c => new DaneDostep(c.Resolve<IDbConnectionFactory>().OpenDbConnection()),
                new ContainerControlledLifetimeManager());
            kontener.RegisterSingleton<IRepoFactory, RepoFactory>();
            kontener.RegisterSingleton<IConfigCreator, ConfigCreator>();

            // Aktualizacja bazy: jedno połączenie na zakres (kontener podrzędny), zamykane razem z nim.
            kontener.RegisterFactory<IQueryWrapper>(c => new QueryWrapper((DbConnection)c.Resolve<IDbConnectionFactory>().OpenDbConnection()),
                new HierarchicalLifetimeManager());
            kontener.RegisterFactory<ISqlScriptUpdater>(c => new SqlScriptUpdater(c.Resolve<IQueryWrapper>()));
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

            // Koszyk: logika koszyków (repozytoria koszyków są w RepoWrapper), broker koszyków API i ich usługi. Finalizacja
            // (subkonta, stany produktów, zamówienia) należy do części zamówień: dopóki jej usług nie ma w kontenerze, KoszykiDostep dostaje za nie null.
            kontener.RegisterSingleton<IBasketBuilder, BasketBuilder>();
            kontener.RegisterSingleton<IBasketValueBuilder, BasketValueBuilder>();
            kontener.RegisterSingleton<IDiscount, Discount>();
            kontener.RegisterSingleton<IBasketProductQuantityCheckService, BasketProductQuantityCheckService>();
            kontener.RegisterSingleton<IPobieraniePozycjiDokumentu, PobieraniePozycjiDokumentu>();
            kontener.RegisterFactory<IKoszykiDostep>(c => c.Resolve<KoszykiDostep>(new[] { typeof(ISubkontaDostep), typeof(IProduktyStanBll), typeof(IZamowieniaDostep) }
                .Where(t => !c.IsRegistered(t)).Select(t => (ResolverOverride)new DependencyOverride(t, null)).ToArray()), new ContainerControlledLifetimeManager());
            kontener.RegisterSingleton<IBasketProvider, BasketProvider>();
            kontener.RegisterSingleton<IBasketItemProvider, BasketItemProvider>();
            kontener.RegisterSingleton<IBasketBrokerApi, BasketBrokerApi>();

            return kontener;
        }
    }
}
