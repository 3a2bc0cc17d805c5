using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using EvroTec.Hurt.Core.BLL.RegulyKoszyka.KlasyBazowe;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Updaters;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.FunkcjonalnosciModulowe.Interface;
using EvroTec.Hurt.Core.Komponenty.Interfejsy;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces.ModulyPlatformy;
using log4net;
using ServiceStack.Text;
using Unity;

namespace EvroTec.Hurt.Start
{
    /// <summary>
    /// Start platformy w kolejności: kontener i resolvery, aktualizacja bazy, konfiguracja, wtyczki, moduły z zadań;
    /// potem moduły platformy uruchamiane raz dziennie aż do zatrzymania.
    /// </summary>
    public class StartPlatformy : IDisposable
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(StartPlatformy));

        /// <summary>
        /// Wersja ostatniego z historycznych skryptów C# (s32_000 ... s61_013), pisanych dla SQL Server i tabel starego schematu.
        /// </summary>
        public const int WersjaOstatniegoSkryptuHistorycznego = 61013;

        private readonly UstawieniaStartu ustawienia;

        public StartPlatformy(UstawieniaStartu ustawienia)
        {
            this.ustawienia = ustawienia;
        }

        public IUnityContainer Kontener { get; private set; }

        /// <summary> Kroki 1-5: po nich platforma jest gotowa do uruchamiania modułów. </summary>
        public void Uruchom()
        {
            ZbudujKontener();
            AktualizujBaze();
            ZbudujKonfiguracje();
            ZaladujWtyczki();
            ZbudujModuly();
        }

        /// <summary>
        /// Krok 1: kontener z implementacjami projektu; resolvery Model, Model48 i UnityDependencyResolver odpowiadają z niego.
        /// </summary>
        public void ZbudujKontener()
        {
            Kontener = KontenerPlatformy.Zbuduj(ustawienia);
            Model.Dependency.Resolver.SetResolver(new ResolverUnity(Kontener));
            Log.Info($"Krok 1: kontener zbudowany ({Kontener.Registrations.Count()} rejestracji), resolvery wskazują na niego");
        }

        /// <summary>
        /// Krok 2: baza (plik podłączony jako dbo), skrypty SQL schematu, potem skrypty C#. Nowa baza (bez wersji schematu) dostaje
        /// od razu aktualne tabele, więc historyczne skrypty C# jej nie dotyczą: jako jej wersję C# zapisywana jest wersja
        /// ostatniego z nich i uruchamiane są tylko skrypty nowsze.
        /// </summary>
        public void AktualizujBaze()
        {
            using (var zakres = Kontener.CreateChildContainer())
            {
                var baza = zakres.Resolve<IQueryWrapper>();
                int wersja = baza.DbParamsHandler.GetParam<int>(ParametryBazy.Wersja);
                int wersjaCSharp = baza.DbParamsHandler.GetParam<int>(ParametryBazy.WersjaCsharp);

                zakres.Resolve<ISqlScriptUpdater>().UpdateDatabase();
                if (wersja == 0)
                {
                    baza.DbParamsHandler.SaveParam(ParametryBazy.WersjaCsharp, Math.Max(wersjaCSharp, WersjaOstatniegoSkryptuHistorycznego));
                }
                // Skrypty rozwiązują usługi przez Resolver: na czas ich działania odpowiada zakres, więc usługi piszą na połączeniu skryptów.
                Model.Dependency.Resolver.SetResolver(new ResolverUnity(zakres));
                try
                {
                    zakres.Resolve<ICSharpScriptUdater>().WykonajSkryptyCSharp();
                }
                finally
                {
                    Model.Dependency.Resolver.SetResolver(new ResolverUnity(Kontener));
                }

                Log.Info($"Krok 2: baza {ustawienia.PlikBazyDanych}: wersja schematu {wersja} -> {baza.DbParamsHandler.GetParam<int>(ParametryBazy.Wersja)}, " +
                         $"wersja skryptów C# {wersjaCSharp} -> {baza.DbParamsHandler.GetParam<int>(ParametryBazy.WersjaCsharp)}");
            }
        }

        /// <summary>
        /// Krok 3: konfiguracja z bazy (ConfigCreator; pusta baza dostaje domyślny język i walutę), zarejestrowana w kontenerze jako IConfigBLL.
        /// </summary>
        public void ZbudujKonfiguracje()
        {
            var konfiguracja = Kontener.Resolve<IConfigCreator>().CreateConfig();
            Kontener.RegisterInstance(konfiguracja);
            var jezyk = konfiguracja.JezykiWSystemie[konfiguracja.JezykIDDomyslny];
            Log.Info($"Krok 3: konfiguracja zbudowana: języki {string.Join(", ", konfiguracja.JezykiWSystemie.Values.Select(x => x.Symbol))}, " +
                     $"domyślny {jezyk.Symbol} [{jezyk.Id}], waluta domyślna [{konfiguracja.WalutaIDDomyslna}], magazyny {konfiguracja.SlownikMagazynowPoId.Count}");
        }

        /// <summary> Krok 4: wtyczki (MEF) z katalogu Pluginy w katalogu wdrożenia; brakujący katalog jest zakładany pusty. </summary>
        public void ZaladujWtyczki()
        {
            string katalogPluginow = Path.Combine(ustawienia.KatalogWdrozenia, "Pluginy");
            Directory.CreateDirectory(katalogPluginow);
            var moduly = Kontener.Resolve<IModulyDynamiczne>();
            moduly.LoadPlugins(ustawienia.KatalogWdrozenia);
            Log.Info($"Krok 4: wtyczki z {katalogPluginow}: rabaty {moduly.AvailableDiscountProviders.Count}, " +
                     $"wartości kuponów {moduly.AvailableCouponValueDiscountProviders.Count}, wczytywanie koszyka {moduly.DostepneProvidery.Count}");
        }

        /// <summary>
        /// Krok 5: moduły z wierszy tabeli Zadanie; moduły z błędami konfiguracji ZadaniaDostep wyłącza z podaniem powodu.
        /// </summary>
        public void ZbudujModuly()
        {
            var zadania = Kontener.Resolve<IZadaniaDostep>();
            zadania.ZbudujKolekcjeModulowNaPodstawieZadan();

            var aktywne = zadania.PobierzAktywneModuly<ModulPlatformy>();
            Log.Info($"Krok 5: moduły z zadań: aktywne moduły platformy {aktywne.Count}" +
                     (aktywne.Any() ? ": " + string.Join(", ", aktywne.Select(x => $"{x.GetType().Name} [{x.Id}]")) : ""));
            var budowniczy = Kontener.Resolve<IModuleManager>();
            var testy = Kontener.Resolve<ITestyKonfiguracji>();
            foreach (var wylaczone in Kontener.Resolve<IDaneDostep>().Pobierz<Zadanie>(null, x => x.PowodBlokady != null && !x.Usuniete))
            {
                var modul = budowniczy.ZbudujeObiektModuluZZadania(wylaczone);
                var bledy = new List<string>();
                if (modul != null)
                {
                    var (brakujace, niepoprawne) = testy.SprawdzPoprawnoscModulu(modul);
                    bledy.AddRange(brakujace.Concat(niepoprawne));
                }
                Log.Warn($"Krok 5: zadanie [{wylaczone.Id}] {wylaczone.TypWlasciwy?.Name} wyłączone, powód: {TypeSerializer.SerializeToString(wylaczone.PowodBlokady)} {string.Join("; ", bledy)}");
            }
        }

        /// <summary>
        /// Krok 6: moduły platformy raz dzienne przez IUruchamiaczHarmonogramu, teraz i potem co OdstepUruchomienModulow,
        /// aż do sygnału zatrzymania.
        /// </summary>
        public void UruchamiajModulyPlatformy(WaitHandle zatrzymanie)
        {
            var uruchamiacz = Kontener.Resolve<IUruchamiaczHarmonogramu>();
            var zadania = Kontener.Resolve<IZadaniaDostep>();
            do
            {
                Log.Info($"Krok 6: uruchamiam moduły platformy; następne uruchomienie {DateTime.Now.Add(ustawienia.OdstepUruchomienModulow):yyyy-MM-dd HH:mm}");
                uruchamiacz.Uruchom(() =>
                {
                    try
                    {
                        zadania.UruchomModulyPlatformyRazDziennie();
                        Log.Info("Krok 6: moduły platformy uruchomione");
                    }
                    catch (Exception ex)
                    {
                        Log.Error("Uruchomienie modułów platformy nie powiodło się", ex);
                    }
                });
            }
            while (!zatrzymanie.WaitOne(ustawienia.OdstepUruchomienModulow));
        }

        public void Dispose()
        {
            Kontener?.Dispose();
        }
    }
}
