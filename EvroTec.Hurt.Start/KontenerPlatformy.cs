using System.Data.Common;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.Contracts.Providers.Coupon;
using EvroTec.Hurt.Core.Contracts.Providers.Form;
using EvroTec.Hurt.Core.Contracts.Providers.Point;
using EvroTec.Hurt.Core.Contracts.Updaters;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.Managers;
using EvroTec.Hurt.Core.Providers;
using EvroTec.Hurt.Core.Providers.Coupon;
using EvroTec.Hurt.Core.Providers.Form;
using EvroTec.Hurt.Core.Providers.Point;
using EvroTec.Hurt.Core.Updaters;
using EvroTec.Hurt.Core.Wrappers;
using EvroTec.Hurt.Model.Interfaces.ModulyPlatformy;
using EvroTec.Hurt.Model.ModulyPlatformy.Harmonogram;
using log4net;
using ServiceStack.OrmLite;
using Unity;
using Unity.Lifetime;

namespace EvroTec.Hurt.Start
{
    /// <summary>
    /// Kontener Unity z implementacjami projektu dla interfejsów, które rozwiązują uruchamiane zadania.
    /// </summary>
    public static class KontenerPlatformy
    {
        public static IUnityContainer Zbuduj(UstawieniaStartu ustawienia)
        {
            var kontener = new UnityContainer();

            kontener.RegisterInstance(ustawienia);
            kontener.RegisterFactory<ILog>(c => LogManager.GetLogger("EvroTec.Hurt"), new ContainerControlledLifetimeManager());

            // Baza: SQLite z tabelami w bazie podłączonej jako dbo.
            kontener.RegisterInstance<IDbConnectionFactory>(new OrmLiteConnectionFactory(ustawienia.ConnectionString));

            // Aktualizacja bazy: jedno połączenie na zakres (kontener podrzędny), zamykane razem z nim.
            kontener.RegisterFactory<IQueryWrapper>(c => new QueryWrapper((DbConnection)c.Resolve<IDbConnectionFactory>().OpenDbConnection()),
                new HierarchicalLifetimeManager());
            kontener.RegisterFactory<ISqlScriptUpdater>(c => new SqlScriptUpdater(c.Resolve<IQueryWrapper>()));
            kontener.RegisterFactory<ICSharpScriptUdater>(c => new CSharpScriptUpdater(c.Resolve<IQueryWrapper>(),
                typ => (ISkryptAktualizujacy)c.Resolve(typ)));

            kontener.RegisterType<IUruchamiaczHarmonogramu, UruchamiaczTaskRun>(new ContainerControlledLifetimeManager());

            // Usługi, które wołają moduły platformy.
            kontener.RegisterType<IFileProvider, FileProvider>();
            kontener.RegisterType<IPointEntryProvider, PointEntryProvider>();
            kontener.RegisterType<ICouponProvider, CouponProvider>();
            kontener.RegisterType<ICouponCodeProvider, CouponCodeProvider>();
            kontener.RegisterType<IFormTemplateProvider, FormTemplateProvider>();
            kontener.RegisterType<IFormTemplateFieldProvider, FormTemplateFieldProvider>();
            kontener.RegisterType<IFilledFormTemplateProvider, FilledFormTemplateProvider>();
            kontener.RegisterType<IFilledFormTemplateFieldProvider, FilledFormTemplateFieldProvider>();
            kontener.RegisterType<INotificationProvider, NotificationProvider>();
            kontener.RegisterType<IClientManager, ClientManager>();

            return kontener;
        }
    }
}
