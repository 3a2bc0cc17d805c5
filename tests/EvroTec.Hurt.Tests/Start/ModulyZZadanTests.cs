/*
 * Builds platform module objects from Zadanie rows through IModuleManager and checks them with
 * ITestyKonfiguracji, on a platform started over a fresh database for each test. ZadanieZBazy
 * saves a Zadanie that targets ModulTestowy and reads it back, and Zbuduj turns it into a module.
 * The assertions show which parameters reach which properties, how a translation overrides a
 * localized field, and which values the configuration check rejects.
 */
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Core.BLL.RegulyKoszyka.KlasyBazowe;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Helper.Slowniki;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web;
using FakeItEasy;
using ServiceStack.Text;
using Unity;
using Xunit;

namespace EvroTec.Hurt.Tests.Start
{
    /// <summary> Budowanie modułu z wiersza Zadanie (ModuleManager) i sprawdzanie jego konfiguracji (TestyKonfiguracji ze słownikami pól). </summary>
    [Collection("Resolver")]
    public class ModulyZZadanTests : IDisposable
    {
        /// <summary>
        /// Each property's attributes pick a behaviour under test. WidoczneListaAdmin lets
        /// parameters set it, Lokalizowane allows translations, the PobieranieSlownika and
        /// SlownikZEnuma attributes give allowed values, and Niewymagane spares it from the
        /// missing-value report. PoleSpozaAdmina has none of these and stays unset.
        /// </summary>
        public class ModulTestowy : ModulPlatformy
        {
            [WidoczneListaAdmin, FriendlyName("Dni")]
            public int Dni { get; set; }

            [WidoczneListaAdmin, FriendlyName("Katalog"), Lokalizowane]
            public string Katalog { get; set; }

            [WidoczneListaAdmin, PobieranieSlownika(typeof(SlownikMagazynow)), Niewymagane]
            public string Magazyn { get; set; }

            [WidoczneListaAdmin, PobieranieSlownika_ZBazyDanych(typeof(Magazyn)), Niewymagane]
            public int[] MagazynyId { get; set; }

            [WidoczneListaAdmin, SlownikZEnuma(typeof(OdCzegoLiczycPunkty)), Niewymagane]
            public OdCzegoLiczycPunkty[] Od { get; set; }

            [WidoczneListaAdmin, Niewymagane]
            public DateTime? Od_Daty { get; set; }

            public string PoleSpozaAdmina { get; set; }

            public override KomunikatyLog WykonajIZwrocKomunikaty() => new KomunikatyLog();
        }

        private readonly StartTestowy baza = new StartTestowy();

        /// <summary>
        /// The fake IConfigBLL gives default language 1, which the translation test uses as its
        /// untranslated case. Warehouse row 1 with symbol MAG1 is the only value the warehouse
        /// dictionary checks can match.
        /// </summary>
        public ModulyZZadanTests()
        {
            var konfiguracja = A.Fake<IConfigBLL>();
            A.CallTo(() => konfiguracja.JezykIDDomyslny).Returns(1);
            baza.Start.Kontener.RegisterInstance(konfiguracja);
            baza.Wykonaj("INSERT INTO Magazyn (Id, Symbol, Nazwa) VALUES (1, 'MAG1', 'Główny')");
        }

        public void Dispose() => baza.Dispose();

        /// <summary> Zadanie zapisane w bazie i odczytane z powrotem: parametry dynamiczne wracają jako tekst JSV. </summary>
        private Zadanie ZadanieZBazy(Dictionary<string, object> parametry)
        {
            var zadanie = new Zadanie { TypZadania = TypZadania.ModulPlatformy, TypWlasciwy = typeof(ModulTestowy), ParametryDynamiczne = parametry };
            baza.Dane.AktualizujPojedynczy(zadanie);
            // Reading the row back turns the dictionary's typed values into text, so the module
            // builder has to parse them; the first test checks this for Dni.
            return baza.Dane.PobierzPojedynczy<Zadanie>(zadanie.Id);
        }

        private ModulStworzonyNaPodstawieZadania Zbuduj(Zadanie zadanie, int? jezykId = null) =>
            baza.Start.Kontener.Resolve<IModuleManager>().ZbudujeObiektModuluZZadania(zadanie, true, jezykId);

        [Fact]
        public void Modul_PolaAdminaUstawianeZParametrowDynamicznych()
        {
            var zadanie = ZadanieZBazy(new Dictionary<string, object>
            {
                ["Aktywne"] = true, ["Dni"] = 5, ["Katalog"] = "a, b", ["MagazynyId"] = new long[] { 1, 2 },
                ["Od"] = new[] { OdCzegoLiczycPunkty.Zamowienie, OdCzegoLiczycPunkty.FakturyZaplacone },
                ["Od_Daty"] = "nie data", ["PoleSpozaAdmina"] = "x"
            });
            Assert.IsType<string>(zadanie.ParametryDynamiczne["Dni"]);

            var modul = (ModulTestowy)Zbuduj(zadanie);

            Assert.Same(zadanie, modul.ZadanieBazowe);
            // Aktywne is not declared on ModulTestowy, yet it is still set from the parameters.
            Assert.True(modul.Aktywne);
            Assert.Equal(5, modul.Dni);
            Assert.Equal("a, b", modul.Katalog);
            // MagazynyId was stored from a long array yet comes back as int[]. Od_Daty held text
            // that is not a date and ends up null without failing the build.
            Assert.Equal(new[] { 1, 2 }, modul.MagazynyId);
            Assert.Equal(new[] { OdCzegoLiczycPunkty.Zamowienie, OdCzegoLiczycPunkty.FakturyZaplacone }, modul.Od);
            Assert.Null(modul.Od_Daty);
            // Without WidoczneListaAdmin the parameter is ignored.
            Assert.Null(modul.PoleSpozaAdmina);
        }

        [Fact]
        public void Modul_PolaLokalizowaneZTlumaczeniaJezyka_ITypNieBedacyModulemDajeNull()
        {
            var zadanie = ZadanieZBazy(new Dictionary<string, object> { ["Katalog"] = "pliki" });
            // The translation row is keyed by the serialized module type and the Zadanie id as
            // text, and gives Katalog the value 'files' in language 2.
            baza.Wykonaj("INSERT INTO Tlumaczenie (Typ, JezykId, ObiektId, Pole, Wpis) VALUES (@typ, 2, @id, 'Katalog', 'files')",
                new { typ = TypeSerializer.SerializeToString(typeof(ModulTestowy)), id = zadanie.Id.ToString() });

            Assert.Equal("files", ((ModulTestowy)Zbuduj(zadanie, 2)).Katalog);
            Assert.Equal("pliki", ((ModulTestowy)Zbuduj(zadanie, 1)).Katalog);
            // A TypWlasciwy that is not a module type yields null instead of a module.
            Assert.Null(Zbuduj(new Zadanie { Id = 99, TypWlasciwy = typeof(string) }));
        }

        [Fact]
        public void TestyKonfiguracji_BrakujaceWymaganePolaIWartosciSpozaSlownikow()
        {
            var testy = baza.Start.Kontener.Resolve<ITestyKonfiguracji>();
            var poprawny = Zbuduj(ZadanieZBazy(new Dictionary<string, object>
            {
                ["Dni"] = 3, ["Katalog"] = "pliki", ["Magazyn"] = "MAG1", ["MagazynyId"] = new[] { 1 }, ["Od"] = new[] { OdCzegoLiczycPunkty.Zamowienie }
            }));
            // Each value breaks one rule. 0 and a blank string count as not filled in, MAG9 is not
            // in the warehouse dictionary, id 5 has no Magazyn row, and 99 is not a valid
            // OdCzegoLiczycPunkty value.
            var zepsuty = Zbuduj(ZadanieZBazy(new Dictionary<string, object>
            {
                ["Dni"] = 0, ["Katalog"] = " ", ["Magazyn"] = "MAG9", ["MagazynyId"] = new[] { 1, 5 }, ["Od"] = "[10,99]"
            }));

            var (bezBrakow, bezNiepoprawnych) = testy.SprawdzPoprawnoscModulu(poprawny);
            Assert.Empty(bezBrakow);
            Assert.Empty(bezNiepoprawnych);

            var (brakujace, niepoprawne) = testy.SprawdzPoprawnoscModulu(zepsuty);
            // Only Dni and Katalog are reported missing. Od_Daty is left out too, but it is marked
            // Niewymagane.
            Assert.Equal(new[] { "Brak uzupełnionej wartości: Dni", "Brak uzupełnionej wartości: Katalog" }, brakujace);
            Assert.Equal(3, niepoprawne.Count);
            Assert.Contains(niepoprawne, x => x.StartsWith("Magazyn ") && x.EndsWith(": MAG9"));
            Assert.Contains(niepoprawne, x => x.StartsWith("MagazynyId ") && x.Contains("nie ma już w bazie") && x.EndsWith(": 5"));
            Assert.Contains(niepoprawne, x => x.StartsWith("Od ") && x.EndsWith(": 99"));
        }
    }
}
