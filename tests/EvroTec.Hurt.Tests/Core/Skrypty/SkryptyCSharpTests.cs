/*
 * Integration tests for C# update scripts that rewrite stored settings. Each test opens a fresh
 * test database, seeds control parameters or table rows, runs a chosen set of script types through
 * UruchomSkrypty and reads the rows back. Several scripts run in one call, so each assertion
 * checks the combined result of the set: renamed keys, new defaults, dropped entries, translated
 * field names or text turned into JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http.Dependencies;
using EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp;
using log4net;
using Xunit;

namespace EvroTec.Hurt.Tests.Core.Skrypty
{
    /// <summary>
    /// Rodziny skryptów C# działające zwykłym SQL przez IQueryWrapper: wiersze zasiane w teście, skrypty uruchomione przez aktualizator.
    /// </summary>
    [Collection("Resolver")]
    public class SkryptyCSharpTests
    {
        /// <summary>
        /// Prefix of content-control type names; tests append the control path, some with an
        /// assembly suffix after a comma and some without.
        /// </summary>
        private const string Kontrolki = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.";

        /// <summary>
        /// Resolver that hands out a log4net logger for ILog and null for any other type. xUnit
        /// does not run classes of one collection in parallel, which matters because it is
        /// installed through a static call.
        /// </summary>
        private class ResolverZLogiem : IDependencyResolver
        {
            public object GetService(Type serviceType) => serviceType == typeof(ILog) ? LogManager.GetLogger(typeof(SkryptyCSharpTests)) : null;
            public IEnumerable<object> GetServices(Type serviceType) => new object[0];
            /// <summary>
            /// Scopes reuse the same instance; Dispose has nothing to release.
            /// </summary>
            public IDependencyScope BeginScope() => this;
            public void Dispose() { }
        }

        [Fact]
        public void ControlParameterScripts_AddDefaults_RenameKeys_DropColumns()
        {
            using (var baza = new BazaTestowa())
            {
                // The offer list starts with ShowStatus only; the scripts add ShowReorderButton as
                // True and keep ShowStatus.
                baza.Kontrolka(1, Kontrolki + "DocumentsList.OfferListControl, EvroTec.Hurt.Web.Site2", new Dictionary<string, object> { { "ShowStatus", "True" } });
                // DocumentLiquidPattern is expected to move under AdditionalColumnLiquidPattern
                // with its value unchanged.
                baza.Kontrolka(2, Kontrolki + "DocumentsList.InvoiceListControl, EvroTec.Hurt.Web.Site2", new Dictionary<string, object> { { "DocumentLiquidPattern", "<b>{{ Name }}</b>" } });
                // This type name does not start with the Kontrolki prefix, yet its columns are
                // still rewritten: CreatedOnDateFormattedString is dropped and AuthorName comes
                // back with the extra settings null, false, null.
                baza.Kontrolka(3, "SolEx.Hurt.Web.Site2.Models.KontrolkiTresci.Form.FilledFormTemplateDatatableControl, EvroTec.Hurt.Web.Site2",
                    new Dictionary<string, object> { { "ColumnsToShowJSON", "[{\"NazwaPropertisa\":\"CreatedOnDateFormattedString\"},{\"NazwaPropertisa\":\"AuthorName\"}]" } });

                baza.UruchomSkrypty(typeof(s57_004), typeof(s58_016), typeof(s60_006), typeof(s60_022));

                var oferty = baza.ParametryKontrolki(1);
                Assert.Equal("True", oferty["ShowReorderButton"]);
                Assert.Equal("True", oferty["ShowStatus"]);
                var faktury = baza.ParametryKontrolki(2);
                Assert.False(faktury.ContainsKey("DocumentLiquidPattern"));
                Assert.Equal("<b>{{ Name }}</b>", faktury["AdditionalColumnLiquidPattern"]);
                Assert.Equal("[{\"NazwaPropertisa\":\"AuthorName\",\"FrazaWyswietlana\":null,\"DomyslneSortowanie\":false,\"KierunekSortowania\":null}]",
                    baza.ParametryKontrolki(3)["ColumnsToShowJSON"]);
            }
        }

        [Fact]
        public void LiquidPatternScripts_ReplaceOldPatternsAndPageNames()
        {
            // The resolver is in place before the database is created and the scripts run.
            EvroTec.Hurt.Model.Dependency.Resolver.SetResolver(new ResolverZLogiem());
            using (var baza = new BazaTestowa())
            {
                // Single requires s60_019 to map exactly one order-list summary pattern; its key
                // is seeded and its value expected back.
                var zamowienia = s60_019.ControlFieldValues[Kontrolki + "DocumentsList.OrderListControl"]["DocumentsSummaryLiquidPattern"].Single();
                // First order-list key in s60_024, seeded on control 5 to show it also ends at
                // s60_019's value.
                var zamowieniaPierwotne = s60_024.ControlFieldValues[Kontrolki + "DocumentsList.OrderListControl"]["DocumentsSummaryLiquidPattern"].Keys.First();
                var podglad = s60_024.ControlFieldValues[Kontrolki + "Dokumenty.DocumentPreviewControl"]["LiquidPattern"].First();
                // The one page-name pair for symbol produkt; its key goes into Tresc and its value
                // is expected there afterwards.
                var strona = s60_024.PageNames["produkt"].Single();
                baza.Kontrolka(1, Kontrolki + "DocumentsList.OrderListControl", new Dictionary<string, object> { { "DocumentsSummaryLiquidPattern", zamowienia.Key } });
                baza.Kontrolka(2, Kontrolki + "Dokumenty.DocumentPreviewControl", new Dictionary<string, object> { { "LiquidPattern", podglad.Key } });
                // The // before the placeholder is expected to go, leaving Zobacz
                // {{DocumentDetailsUrl}}.
                baza.Kontrolka(3, Kontrolki + "Koszyk.AfterFinalization.CartFinalizationOrderInformationControl", new Dictionary<string, object> { { "TextToShow", "Zobacz //{{DocumentDetailsUrl}}" } });
                // Even a hand-written invoice summary ends as the last value of s60_024's invoice
                // map.
                baza.Kontrolka(4, Kontrolki + "DocumentsList.InvoiceListControl", new Dictionary<string, object> { { "DocumentsSummaryLiquidPattern", "<div>własny</div>" } });
                baza.Kontrolka(5, Kontrolki + "DocumentsList.OrderListControl", new Dictionary<string, object> { { "DocumentsSummaryLiquidPattern", zamowieniaPierwotne } });
                baza.Wykonaj($"INSERT INTO dbo.Tresc (Id, Symbol, Nazwa) VALUES (7, 'produkt', '{strona.Key}')");

                baza.UruchomSkrypty(typeof(s58_013), typeof(s58_024), typeof(s59_022), typeof(s60_019), typeof(s60_024));

                // s58_013 (faktury) i s60_019 (zamówienia) zmieniają wzór podsumowania; s60_024 zamienia wzór faktur na wzór z warunkami unless,
                // a pierwotny wzór zamówień na wzór zamówień z warunkami unless (ten, który daje s60_019).
                var podsumowanie = s60_024.ControlFieldValues[Kontrolki + "DocumentsList.InvoiceListControl"]["DocumentsSummaryLiquidPattern"].Values.Last();
                // Controls 1 and 5 start from different patterns and both end at s60_019's value.
                Assert.Equal(zamowienia.Value, baza.ParametryKontrolki(1)["DocumentsSummaryLiquidPattern"]);
                Assert.Equal(zamowienia.Value, baza.ParametryKontrolki(5)["DocumentsSummaryLiquidPattern"]);
                Assert.Equal(podsumowanie, baza.ParametryKontrolki(4)["DocumentsSummaryLiquidPattern"]);
                Assert.Equal(podglad.Value, baza.ParametryKontrolki(2)["LiquidPattern"]);
                Assert.Equal("Zobacz {{DocumentDetailsUrl}}", baza.ParametryKontrolki(3)["TextToShow"]);
                Assert.Equal(strona.Value, baza.Tekst("SELECT Nazwa FROM dbo.Tresc WHERE Id = 7"));
            }
        }

        [Fact]
        public void ClientFieldScripts_ConvertJsvArraysToJson_AndRenameClientProperties()
        {
            using (var baza = new BazaTestowa())
            {
                // Unquoted bracket lists become JSON string arrays; [5,7] is already valid JSON
                // and stays; NULLs on client 2 stay NULL.
                baza.Wykonaj("INSERT INTO dbo.Klient (Id, DostepneMagazyny, Koncesja) VALUES (1, '[MG,Sklep]', '[5,7]'), (2, NULL, NULL)");
                // Nazwa becomes Name and Nip becomes TaxNumber, the unknown name is dropped, and
                // the list keeps its unquoted bracket form.
                baza.Kontrolka(1, Kontrolki + "Pracownik", new Dictionary<string, object> { { "PolaDodatkowe", "[Nazwa,Nip,Nieznane]" } });
                // Telefon becomes Phone; with an unknown name in control 3 the key disappears
                // while Klasa stays.
                baza.Kontrolka(2, Kontrolki + "PoleKlienta", new Dictionary<string, object> { { "WartoscDoPokazania", "Telefon" } });
                baza.Kontrolka(3, Kontrolki + "PoleKlienta", new Dictionary<string, object> { { "WartoscDoPokazania", "Nieznane" }, { "Klasa", "x" } });
                // PoleTekst1 becomes TextField1 in task 3; the unknown field in task 4 leaves an
                // empty object.
                baza.Wykonaj("INSERT INTO dbo.Zadanie (Id, TypWlasciwy, ParametryDynamiczne) VALUES (3, 'EvroTec.Hurt.AkcjeKoszyka.BlokadaFinalizacjiKoszykaNaPodstawieAdresu', '{NazwaPolaKlientaZDozwolonymiSymbolamiKrajow:PoleTekst1}'), " +
                    "(4, 'EvroTec.Hurt.AkcjeKoszyka.BlokadaFinalizacjiKoszykaNaPodstawieAdresu', '{NazwaPolaKlientaZDozwolonymiSymbolamiKrajow:Nieznane}')");
                // PoleTekst2 becomes TextField2; an unknown field name leaves the value NULL.
                baza.Wykonaj("INSERT INTO dbo.Ustawienie (Id, Wartosc) VALUES ('platnosci_nrkonta_pole', 'PoleTekst2'), ('PolaDziedziczonePrzezSubkonto', 'Nieznane')");

                baza.UruchomSkrypty(typeof(s59_001), typeof(s59_003), typeof(s60_005));

                Assert.Equal("[\"MG\",\"Sklep\"]", baza.Tekst("SELECT DostepneMagazyny FROM dbo.Klient WHERE Id = 1"));
                Assert.Equal("[5,7]", baza.Tekst("SELECT Koncesja FROM dbo.Klient WHERE Id = 1"));
                Assert.Null(baza.Tekst("SELECT DostepneMagazyny FROM dbo.Klient WHERE Id = 2"));
                Assert.Equal("[Name,TaxNumber]", baza.ParametryKontrolki(1)["PolaDodatkowe"]);
                Assert.Equal("Phone", baza.ParametryKontrolki(2)["WartoscDoPokazania"]);
                Assert.Equal("{NazwaPolaKlientaZDozwolonymiSymbolamiKrajow:TextField1}", baza.Tekst("SELECT ParametryDynamiczne FROM dbo.Zadanie WHERE Id = 3"));
                // pole klienta bez odpowiednika w ClientDto jest usuwane z parametrów zapisanych w bazie
                Assert.Equal(new[] { "Klasa" }, baza.ParametryKontrolki(3).Keys);
                Assert.Equal("{}", baza.Tekst("SELECT ParametryDynamiczne FROM dbo.Zadanie WHERE Id = 4"));
                Assert.Equal("TextField2", baza.Tekst("SELECT Wartosc FROM dbo.Ustawienie WHERE Id = 'platnosci_nrkonta_pole'"));
                Assert.Null(baza.Tekst("SELECT Wartosc FROM dbo.Ustawienie WHERE Id = 'PolaDziedziczonePrzezSubkonto'"));
            }
        }

        [Fact]
        public void SynchronizationModuleScripts_ReplaceForbiddenMmOption()
        {
            // Both rows use this module type; only the stored option value decides whether a row
            // changes.
            const string typ = "SolEx.Hurt.Sync.App.Moduly.NoweModuly___NIE_WOLNO_SAMEMU_TWORZYC_NOWYCH_MODULOW.Zamowienia.RozbijanieZamowienWzgledemDostepnosci,EvroTec.Hurt.Sync.App.Moduly";
            using (var baza = new BazaTestowa())
            {
                // Double braces in the interpolated string give literal JSON braces; row 1 has
                // MagazynGlowny plus a Limit, row 2 has NieTworzyc.
                baza.Wykonaj($"INSERT INTO dbo.SynchronizationModule (Id, ModuleType, DynamicParameters) VALUES " +
                    $"(1, '{typ}', '{{\"CoZrobicWPrzypadkuBrakuJakiejkolwiekIloscNadokumencieMM\":\"MagazynGlowny\",\"Limit\":3}}'), " +
                    $"(2, '{typ}', '{{\"CoZrobicWPrzypadkuBrakuJakiejkolwiekIloscNadokumencieMM\":\"NieTworzyc\"}}')");

                baza.UruchomSkrypty(typeof(s60_025), typeof(s61_008));

                // MagazynGlowny is replaced, while Limit and the key order are kept; NieTworzyc is
                // left alone.
                Assert.Equal("{\"CoZrobicWPrzypadkuBrakuJakiejkolwiekIloscNadokumencieMM\":\"WpisacTylkoBrakujacaIloscPozycjiNaMM\",\"Limit\":3}",
                    baza.Tekst("SELECT DynamicParameters FROM dbo.SynchronizationModule WHERE Id = 1"));
                Assert.Equal("{\"CoZrobicWPrzypadkuBrakuJakiejkolwiekIloscNadokumencieMM\":\"NieTworzyc\"}",
                    baza.Tekst("SELECT DynamicParameters FROM dbo.SynchronizationModule WHERE Id = 2"));
            }
        }

        [Fact]
        public void ClientProfileScript_StoresNonJsonValuesAsJson()
        {
            using (var baza = new BazaTestowa())
            {
                baza.Wykonaj("INSERT INTO dbo.ProfilKlienta (KlientId, TypUstawienia, Dodatkowe, Wartosc) VALUES " +
                    "(5, 'PokazujCenyBrutto', '', 'True'), (5, 'TypWczytywaniaZliczarkiDoKoszyka', 'x', 'Domyslny'), (6, 'WalutaWybrana', '', '3')");
                baza.Wykonaj("INSERT INTO dbo.ClientDefaultProfile (Type, Additional, Value, ForLoggedIn) VALUES ('PokazujCenyBrutto', '', 'False', 1)");

                baza.UruchomSkrypty(typeof(s61_007));

                // True becomes the JSON literal true; filtering by type alone works as only one
                // row has it.
                Assert.Equal("true", baza.Tekst("SELECT Wartosc FROM dbo.ProfilKlienta WHERE TypUstawienia = 'PokazujCenyBrutto'"));
                // A plain word becomes a quoted JSON string, while 3 is already valid JSON and
                // stays.
                Assert.Equal("\"Domyslny\"", baza.Tekst("SELECT Wartosc FROM dbo.ProfilKlienta WHERE TypUstawienia = 'TypWczytywaniaZliczarkiDoKoszyka'"));
                Assert.Equal("3", baza.Tekst("SELECT Wartosc FROM dbo.ProfilKlienta WHERE KlientId = 6"));
                // Default profile values go through the same conversion.
                Assert.Equal("false", baza.Tekst("SELECT Value FROM dbo.ClientDefaultProfile"));
            }
        }

        [Fact]
        public void GroupScript_ConvertsParsers_MovesTranslations_UpdatesVisibilities()
        {
            // The SQL literal holds the type name wrapped in double quotes, so the stored Typ
            // includes them.
            const string grupa = "'\"EvroTec.Hurt.Model.Grupa, EvroTec.Hurt.Model\"'";
            using (var baza = new BazaTestowa())
            {
                baza.Wykonaj("INSERT INTO dbo.Grupa (Id, Parsy) VALUES (1, '[kolor,rozmiar]'), (2, '')");
                // Afterwards TrescKolumna holds only Id 2: the SzczegolyGrupyKategorii control is
                // removed, the default one kept.
                baza.Kontrolka(1, Kontrolki + "SzczegolyGrupyKategorii.PokazWpisZPolaGrupy, EvroTec.Hurt.Web.Site2", new Dictionary<string, object>());
                baza.Kontrolka(2, Kontrolki + "PokazWpisZPolaGrupyDomyslny, EvroTec.Hurt.Web.Site2", new Dictionary<string, object>());
                baza.Wykonaj("INSERT INTO dbo.WidocznosciTypow (Id, Typ) VALUES (1, 'EvroTec.Hurt.Model.Grupa,EvroTec.Hurt.Model')");
                // One group translation and one product translation; only the group one moves.
                baza.Wykonaj($"INSERT INTO dbo.Tlumaczenie (Typ, JezykId, ObiektId, Pole, Wpis) VALUES ({grupa}, 2, '12', 'Nazwa', 'Colour'), ('Produkt', 2, '12', 'Nazwa', 'Bike')");

                baza.UruchomSkrypty(typeof(s61_009));

                Assert.Equal("[\"kolor\",\"rozmiar\"]", baza.Tekst("SELECT Parsy FROM dbo.Grupa WHERE Id = 1"));
                Assert.Equal("2", baza.Tekst("SELECT group_concat(Id) FROM dbo.TrescKolumna"));
                // Group visibility entries now point to ProductCategoryGroupDto.
                Assert.Equal("EvroTec.Hurt.Model.Contracts.DTOs.Product.ProductCategoryGroupDto,EvroTec.Hurt.Model", baza.Tekst("SELECT Typ FROM dbo.WidocznosciTypow"));
                // The columns are joined with | so one string checks the whole moved row, now
                // typed GrupaDb.
                Assert.Equal("GrupaDb|2|12|Nazwa|Colour", baza.Tekst("SELECT Typ || '|' || JezykId || '|' || ObiektId || '|' || Pole || '|' || Wpis FROM dbo.TranslationsObjectsInt"));
                // Only the product translation is left in Tlumaczenie.
                Assert.Equal("Produkt", baza.Tekst("SELECT group_concat(Typ) FROM dbo.Tlumaczenie"));
            }
        }
    }
}
