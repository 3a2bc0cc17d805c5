/*
 * Tests C# update scripts that need platform services rather than a bare connection. Each test
 * builds the application through StartTestowy, seeds rows with SQL, and runs a family of scripts
 * with UruchomRodzine. UruchomRodzine resolves the scripts from a child Unity container, with the
 * global resolver pointed at that container while they run. Results are read back with raw SQL
 * through the ORM or, for translations, through ITranslationProvider. Shares the Resolver
 * collection with SkryptyCSharpTests because both change the global resolver.
 */
using System;
using System.Linq;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp;
using EvroTec.Hurt.Core.Updaters;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Moduly.RegulyPunktowe;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Start;
using EvroTec.Hurt.Tests.Start;
using ServiceStack.OrmLite;
using Unity;
using Xunit;

namespace EvroTec.Hurt.Tests.Core.Skrypty
{
    /// <summary>
    /// Rodziny skryptów C#, które wołają usługi platformy: baza i usługi ze startu, skrypty rodziny uruchomione przez aktualizator
    /// w zakresie startu (jak w kroku 2), pozostałe skrypty pominięte.
    /// </summary>
    [Collection("Resolver")]
    public class SkryptyUslugiTests
    {
        /// <summary> Reguła punktowa nowego rodzaju (s61_010 tworzy ją z zadania). </summary>
        public class RegulaTestowa : RegulaPunktowaCalegoDokumentu
        {
            public decimal Punkty { get; set; }
            /// <summary>
            /// Returns the fixed Punkty, ignoring both the document and the previous rule's points.
            /// </summary>
            public override decimal CalculatePoints(DocumentDto dokument, decimal punktyPoprzednieReguly) => Punkty;
        }

        private static void UruchomRodzine(StartTestowy start, params Type[] rodzina)
        {
            // The child container gives the scripts a scope that is disposed when the family
            // finishes.
            using (var zakres = start.Start.Kontener.CreateChildContainer())
            {
                // Scripts, and the services they resolve through the global resolver, see the
                // child scope.
                EvroTec.Hurt.Model.Dependency.Resolver.SetResolver(new ResolverUnity(zakres));
                var baza = zakres.Resolve<IQueryWrapper>();
                // Resetting WersjaCsharp to 0 makes every script count as not yet applied,
                // whatever version the start stored.
                baza.DbParamsHandler.SaveParam(ParametryBazy.WersjaCsharp, 0);
                try
                {
                    // Family types are resolved from the container, so their constructor
                    // dependencies are injected. Every other script becomes the no-op Pominiety.
                    new CSharpScriptUpdater(baza, typ => rodzina.Contains(typ) ? (ISkryptAktualizujacy)zakres.Resolve(typ) : new Pominiety()).WykonajSkryptyCSharp();
                }
                finally
                {
                    // Points the resolver back at the root container even if a script throws,
                    // before the using block disposes the child.
                    EvroTec.Hurt.Model.Dependency.Resolver.SetResolver(new ResolverUnity(start.Start.Kontener));
                }
            }
        }

        /// <summary>
        /// Reads a single string value straight through the ORM.
        /// </summary>
        private static string Tekst(StartTestowy start, string sql) => start.Dane.DbORM.SqlScalar<string>(sql);

        [Fact]
        public void PageControlScripts_RenameAddressListColumns()
        {
            using (var start = new StartTestowy())
            {
                // The parameters are JSV, with the column list nested inside as a quoted string.
                start.Wykonaj("INSERT INTO TrescKolumna (Id, TypWlasciwy, ParametryDynamiczne) VALUES (5, " +
                    "'EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Subkonta.ListaAdresy, EvroTec.Hurt.Web.Site2', '{PropertisyZNaglowkami:\"[{NazwaPropertisa:Miasto},{NazwaPropertisa:KodPocztowy}]\"}')");

                UruchomRodzine(start, typeof(s58_007));

                var parametry = Tekst(start, "SELECT ParametryDynamiczne FROM TrescKolumna WHERE Id = 5");
                Assert.Contains("NazwaPropertisa:City", parametry);
                Assert.Contains("NazwaPropertisa:PostalCode", parametry);
            }
        }

        [Fact]
        public void PointRuleScript_MovesRuleTasksToRuleTable()
        {
            using (var start = new StartTestowy())
            {
                // The task stores the test rule's assembly-qualified type name, passed through the
                // @typ parameter, with Aktywne and Punkty in its parameters.
                start.Wykonaj("INSERT INTO Zadanie (TypZadania, TypWlasciwy, ParametryDynamiczne, ModulKolejnosc, Komentarz) VALUES ('RegulaPunktowa', @typ, '{Aktywne:True,Punkty:7}', 3, 'Siedem')",
                    new { typ = typeof(RegulaTestowa).AssemblyQualifiedName });
                // A rule row already in the table. Afterwards only one row is expected, so this
                // row does not stay next to the converted rule.
                start.Wykonaj("INSERT INTO RegulaPunktowa (Id, Komentarz) VALUES (9, 'Z przerwanego uruchomienia')");

                UruchomRodzine(start, typeof(s61_010));

                Assert.Equal(0, start.Dane.DbORM.SqlScalar<int>("SELECT COUNT(*) FROM Zadanie WHERE TypZadania = 'RegulaPunktowa'"));
                Assert.Equal(1, start.Dane.DbORM.SqlScalar<int>("SELECT COUNT(*) FROM RegulaPunktowa"));
                // Comment and order come from the task's Komentarz and ModulKolejnosc, and
                // Aktywne:True becomes Aktywny 1.
                Assert.Equal("Siedem|3|1", Tekst(start, "SELECT Komentarz || '|' || Kolejnosc || '|' || Aktywny FROM RegulaPunktowa"));
                Assert.Contains("Punkty:7", Tekst(start, "SELECT Parametry FROM RegulaPunktowa"));
            }
        }

        [Fact]
        public void ReportAndAdminScripts_QuoteDatesAndAddSuperAdmin()
        {
            using (var start = new StartTestowy())
            {
                start.Wykonaj("INSERT INTO Raport (Id, Nazwa, ZapytanieSql) VALUES (1, 'Zamówienia', 'SELECT * FROM Zamowienie WHERE Data >= {{StartDate}}')");
                // A single existing client with Id 4.
                start.Wykonaj("INSERT INTO Klient (Id, Nazwa, Email) VALUES (4, 'Admin', 'admin@evrotec.net.pl')");

                UruchomRodzine(start, typeof(s57_011), typeof(s60_018));

                // The bare {{StartDate}} placeholder gets single quotes around it.
                Assert.Equal("SELECT * FROM Zamowienie WHERE Data >= '{{StartDate}}'", Tekst(start, "SELECT ZapytanieSql FROM Raport WHERE Id = 1"));
                // The added account is expected with Id 5, one above the seeded client, and with
                // the SuperAdministrator role.
                Assert.Equal("5|[SuperAdministrator]", Tekst(start, "SELECT Id || '|' || Role FROM Klient WHERE Email = 'superadmin@evrotec.net.pl'"));
            }
        }

        [Fact]
        public void TaskAndFormScripts_AddCouponTaskAndFillFallbackValues()
        {
            using (var start = new StartTestowy())
            {
                // Two fields of form 1, with different types.
                start.Wykonaj("INSERT INTO FormularzPole (Id, FormularzId, Typ) VALUES (1, 1, 'DokumentWybor'), (2, 1, 'ProduktyFaktury')");
                // Neither filled value has a fallback: one is an empty string, the other NULL.
                start.Wykonaj("INSERT INTO FormularzWypelnionyPole (Id, FormularzWypelnionyId, FormularzPoleId, Wartosc, FallbackValue) VALUES (1, 1, 1, 'FV/1', ''), (2, 1, 2, 'FV/2 poz. 1', NULL)");

                UruchomRodzine(start, typeof(s53_002), typeof(s57_002), typeof(s58_015));

                // Each empty or NULL FallbackValue is filled from the row's Wartosc.
                Assert.Equal("FV/1|FV/2 poz. 1", Tekst(start, "SELECT group_concat(FallbackValue, '|') FROM (SELECT FallbackValue FROM FormularzWypelnionyPole ORDER BY Id)"));
                // The new task is found by its comment text and carries a 30-day expiry parameter.
                Assert.Equal("ModulPlatformy|{ExpiredDays:30}", Tekst(start, "SELECT TypZadania || '|' || ParametryDynamiczne FROM Zadanie WHERE Komentarz = 'Usuwanie niewaznych kuponów i kodów'"));
            }
        }

        [Fact]
        public void SettingAndTranslationScripts_BracketListSettingsAndMovePhrasesToComputedIds()
        {
            using (var start = new StartTestowy())
            {
                // One setting is a semicolon-separated list, the other a plain number.
                start.Wykonaj("INSERT INTO Ustawienie (Id, Symbol, Wartosc) VALUES ('a', 'AllowedOrderDeliveries', '1;2'), ('b', 'MaksymalnaIloscPozycjiWKoszyku', '5')");
                start.Wykonaj("INSERT INTO TranslationBasePhrase (Id, Phrase, PlaceOfThePhrase) VALUES (1, 'Faktury', 'DocumentsListOnlyTemplate'); " +
                    "INSERT INTO TranslationPhrase (PhraseId, LanguageId, TranslationValue) VALUES (1, 1, 'Invoices')");

                UruchomRodzine(start, typeof(s32_000), typeof(s57_007));

                // '1;2' becomes the bracketed list [1,2], and '5' stays unchanged.
                Assert.Equal("[1,2]|5", Tekst(start, "SELECT group_concat(Wartosc, '|') FROM (SELECT Wartosc FROM Ustawienie WHERE Id IN ('a', 'b') ORDER BY Id)"));
                // The provider returns the translation when asked by phrase text, place and
                // language 1, so the phrase ended up under the id the provider looks up.
                Assert.Equal("Invoices", start.Start.Kontener.Resolve<ITranslationProvider>().Get("Faktury", MiejsceFrazy.DocumentsListOnlyTemplate, 1));
            }
        }

        private class Pominiety : ISkryptAktualizujacy
        {
            public void Uruchom(IQueryWrapper dbContext)
            {
            }
        }
    }
}
