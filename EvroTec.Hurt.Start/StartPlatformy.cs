using System;
using System.Linq;
using System.Threading;
using EvroTec.Hurt.Core.Contracts.Updaters;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces.ModulyPlatformy;
using log4net;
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

        /// <summary> Krok 2: baza (plik podłączony jako dbo), skrypty SQL schematu, potem skrypty C#. </summary>
        public void AktualizujBaze()
        {
            using (var zakres = Kontener.CreateChildContainer())
            {
                var baza = zakres.Resolve<IQueryWrapper>();
                int wersja = baza.DbParamsHandler.GetParam<int>(ParametryBazy.Wersja);
                int wersjaCSharp = baza.DbParamsHandler.GetParam<int>(ParametryBazy.WersjaCsharp);

                zakres.Resolve<ISqlScriptUpdater>().UpdateDatabase();
                zakres.Resolve<ICSharpScriptUdater>().WykonajSkryptyCSharp();

                Log.Info($"Krok 2: baza {ustawienia.PlikBazyDanych}: wersja schematu {wersja} -> {baza.DbParamsHandler.GetParam<int>(ParametryBazy.Wersja)}, " +
                         $"wersja skryptów C# {wersjaCSharp} -> {baza.DbParamsHandler.GetParam<int>(ParametryBazy.WersjaCsharp)}");
            }
        }

        /// <summary>
        /// Krok 6: moduły platformy raz dzienne przez IUruchamiaczHarmonogramu, teraz i potem co OdstepUruchomienModulow,
        /// aż do sygnału zatrzymania.
        /// </summary>
        public void UruchamiajModulyPlatformy(WaitHandle zatrzymanie, Action modulyRazDziennie)
        {
            var uruchamiacz = Kontener.Resolve<IUruchamiaczHarmonogramu>();
            do
            {
                Log.Info($"Krok 6: uruchamiam moduły platformy; następne uruchomienie {DateTime.Now.Add(ustawienia.OdstepUruchomienModulow):yyyy-MM-dd HH:mm}");
                uruchamiacz.Uruchom(() =>
                {
                    try
                    {
                        modulyRazDziennie();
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
