/*
 * Tests ZadaniaDostep against a real test database, with every other dependency faked. Each test
 * stores Zadanie rows, then calls ZbudujKolekcjeModulowNaPodstawieZadan, which builds modules
 * through a fake module manager; the manager instantiates each task's TypWlasciwy and copies the
 * task and its Aktywne flag onto it. The tests check three things: platform modules run only when
 * active and get their run times saved; a configuration check that reports messages deactivates a
 * task, and a later clean rebuild reactivates it; and a point rule receives its child tasks as
 * conditions. ModulLiczacy writes to a static list shared by every test in the process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.RegulyKoszyka.KlasyBazowe;
using EvroTec.Hurt.Core.BLL.RegulyPunktowe;
using EvroTec.Hurt.Core.BLL.WarunkiRegulPunktow;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Modules;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.DostepDane.DaneObiektu;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web;
using FakeItEasy;
using log4net;
using Xunit;

namespace EvroTec.Hurt.Tests.Core
{
    public class ZadaniaDostepTests
    {
        /// <summary>
        /// Platform module that adds its Id to a static list each time it runs, so a test can see
        /// which tasks ran. Nothing here clears the list, so it grows across tests in one process.
        /// The assertions look up specific task ids rather than counting entries.
        /// </summary>
        public class ModulLiczacy : ModulPlatformy
        {
            public static readonly List<long> Uruchomione = new List<long>();

            public override KomunikatyLog WykonajIZwrocKomunikaty()
            {
                // The test compares these values with stored task ids, so Id is expected to equal
                // the Id of the task the module was built from.
                Uruchomione.Add(Id);
                return new KomunikatyLog();
            }
        }

        /// <summary>
        /// Point rule whose TypWarunkow names WarunekTestowy, the type expected for the conditions
        /// it receives from its child tasks.
        /// </summary>
        public class RegulaTestowa : RegulaPunktowa
        {
            public override Type TypWarunkow => typeof(WarunekTestowy);
        }

        public class WarunekTestowy : WarunekRegulyPunktowej
        {
        }

        /// <summary> Buduje moduł typu zadania jak ModuleManager: ZadanieBazowe i parametr Aktywne. </summary>
        private static IModuleManager BudowniczyModulow()
        {
            // ReturnsLazily runs the lambda on every call, so each build gets a fresh module
            // instance rather than one shared object.
            var manager = A.Fake<IModuleManager>();
            A.CallTo(() => manager.ZbudujeObiektModuluZZadania(A<Zadanie>._, A<bool>._, A<int?>._))
                .ReturnsLazily((Zadanie z, bool _, int? __) =>
                {
                    // The cast throws unless TypWlasciwy derives from
                    // ModulStworzonyNaPodstawieZadania, so every type passed to Dodaj must.
                    var modul = (ModulStworzonyNaPodstawieZadania)Activator.CreateInstance(z.TypWlasciwy);
                    modul.ZadanieBazowe = z;
                    // Copying Aktywne is what lets the built module show the stored flag, which
                    // the active/disabled assertions depend on.
                    modul.Aktywne = z.Aktywne;
                    return modul;
                });
            return manager;
        }

        /// <summary>
        /// A test can pass its own ITestyKonfiguracji to control the configuration check; otherwise
        /// a fresh fake with nothing configured is used.
        /// </summary>
        private static ZadaniaDostep Zadania(BazaTestowa baza, ITestyKonfiguracji testy = null)
        {
            return new ZadaniaDostep(baza.DostepDane, A.Fake<IConfigBLL>(), LogManager.GetLogger(typeof(ZadaniaDostepTests)), BudowniczyModulow(),
                A.Fake<IDictionaryProvider>(), testy ?? A.Fake<ITestyKonfiguracji>(), A.Fake<IRefleksjaOpisyObiektowDostep>(), A.Fake<ISynchronizationModuleProvider>());
        }

        /// <summary>
        /// The returned object's Id is used afterwards, so AktualizujPojedynczy is expected to set
        /// the Id on the same instance it saves.
        /// </summary>
        private static Zadanie Dodaj(BazaTestowa baza, TypZadania typ, Type typModulu, bool aktywne, long? parentId = null)
        {
            var zadanie = new Zadanie { TypZadania = typ, TypWlasciwy = typModulu, ParentId = parentId };
            zadanie.Aktywne = aktywne;
            baza.DostepDane.AktualizujPojedynczy(zadanie);
            return zadanie;
        }

        [Fact]
        public void ModulyPlatformy_UruchamianeSaAktywneICzasyZapisywane()
        {
            using (var baza = new BazaTestowa())
            {
                var aktywny = Dodaj(baza, TypZadania.ModulPlatformy, typeof(ModulLiczacy), true);
                var wylaczony = Dodaj(baza, TypZadania.ModulPlatformy, typeof(ModulLiczacy), false);
                var zadania = Zadania(baza);

                // Modules are run from the collection built here, so this call must come before
                // UruchomModulyPlatformyRazDziennie.
                zadania.ZbudujKolekcjeModulowNaPodstawieZadan();
                zadania.UruchomModulyPlatformyRazDziennie();

                Assert.Contains(aktywny.Id, ModulLiczacy.Uruchomione);
                Assert.DoesNotContain(wylaczony.Id, ModulLiczacy.Uruchomione);
                // Each lookup reads the task back from the database, so these assertions check
                // what was saved, not the in-memory objects.
                Assert.NotNull(baza.DostepDane.PobierzPojedynczy<Zadanie>(aktywny.Id).OstatnieUruchomienieKoniec);
                Assert.Null(baza.DostepDane.PobierzPojedynczy<Zadanie>(wylaczony.Id).OstatnieUruchomienieStart);
                // Both tasks are counted, so PobierzWszystkieModuly includes disabled modules.
                Assert.Equal(2, zadania.PobierzWszystkieModuly<ModulPlatformy>(0).Count);
            }
        }

        [Fact]
        public void ModulZBledemKonfiguracji_WylaczanyZPowodemIWlaczanyGdyPoprawny()
        {
            using (var baza = new BazaTestowa())
            {
                var zadanie = Dodaj(baza, TypZadania.ModulPlatformy, typeof(ModulLiczacy), true);
                var testy = A.Fake<ITestyKonfiguracji>();
                // The fake check returns one message in the first list and an empty second list;
                // the test expects this result to deactivate the task.
                A.CallTo(() => testy.SprawdzPoprawnoscModulu(A<ModulStworzonyNaPodstawieZadania>._))
                    .Returns((new List<string> { "Brak uzupełnionej wartości" }, new List<string>()));

                Zadania(baza, testy).ZbudujKolekcjeModulowNaPodstawieZadan();

                var wylaczone = baza.DostepDane.PobierzPojedynczy<Zadanie>(zadanie.Id);
                Assert.False(wylaczone.Aktywne);
                // The single blocking reason lists the task's own id.
                Assert.Equal(new[] { zadanie.Id }, wylaczone.PowodBlokady.Single().powodDezaktywacji);

                // A new ZadaniaDostep whose default fake check returns nothing configured;
                // rebuilding on the same database must turn the task back on and set PowodBlokady
                // to null.
                var zadania = Zadania(baza);
                zadania.ZbudujKolekcjeModulowNaPodstawieZadan();

                var wlaczone = baza.DostepDane.PobierzPojedynczy<Zadanie>(zadanie.Id);
                Assert.True(wlaczone.Aktywne);
                Assert.Null(wlaczone.PowodBlokady);
                Assert.Single(zadania.PobierzAktywneModuly<ModulPlatformy>());
            }
        }

        [Fact]
        public void RegulaPunktowa_DostajeWarunkiZadanPodrzednych()
        {
            using (var baza = new BazaTestowa())
            {
                var regula = Dodaj(baza, TypZadania.RegulaPunktowa, typeof(RegulaTestowa), true);
                // The condition task points at the rule through ParentId, which is how the build
                // attaches it to the rule.
                var warunek = Dodaj(baza, TypZadania.WarunekRegulyPunktowej, typeof(WarunekTestowy), true, regula.Id);
                var zadania = Zadania(baza);

                zadania.ZbudujKolekcjeModulowNaPodstawieZadan();

                var zbudowana = (RegulaPunktowa)zadania.PobierzAktywneModuly<RegulaPunktowa>().Single();
                Assert.Equal(regula.Id, zbudowana.Id);
                // The condition is present only because of the ParentId link above.
                Assert.Equal(warunek.Id, zbudowana.Warunki.Single().Id);
            }
        }
    }
}
