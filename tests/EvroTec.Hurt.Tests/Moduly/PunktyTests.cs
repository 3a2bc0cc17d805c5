/*
 * Checks point rules and their conditions against a fresh database for each test. The constructor
 * seeds two products with unit factors and one feature, three documents of client 20, and their
 * lines. The first two tests call a rule and the conditions directly. The third stores rules and
 * conditions as Zadanie rows, loads them with one daily run, and lets IPunktyDostep recount
 * points, reading PunktyWpisy after each change. Its condition flags are flipped on the loaded
 * instances between recounts, so its steps must keep their order.
 */
using System;
using System.Linq;
using EvroTec.Hurt.Core;
using EvroTec.Hurt.Core.BLL.RegulyPunktowe;
using EvroTec.Hurt.Core.BLL.WarunkiRegulPunktow;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using HistoriaDokumentuProdukt = EvroTec.Hurt.Model.HistoriaDokumentuProdukt;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web;
using Unity;
using Xunit;

namespace EvroTec.Hurt.Tests.Moduly
{
    /// <summary> Rachunek reguł punktowych i gałęzie warunków, na których stoi PunktyDostep.PrzeliczPunkty. </summary>
    [Collection("Resolver")]
    public class PunktyTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for every test, so each test gets its own
        /// PlatformaTestowa and database, and Dispose releases it afterwards.
        /// </summary>
        private readonly PlatformaTestowa platforma = new PlatformaTestowa();

        public PunktyTests()
        {
            // Product 1 has field value 2, base unit 1 and unit 2 worth 2.4 base units, plus
            // feature 7. Product 2 has field value 0.5 and only unit 1.
            platforma.Wykonaj("INSERT INTO Produkt (Id, Kod, PoleLiczba1, PoleLiczba2) VALUES (1, 'P1', 2, NULL), (2, 'P2', 0.5, NULL)");
            platforma.Wykonaj("INSERT INTO ProduktJednostka (ProduktId, JednostkaId, PrzelicznikIlosc, Zaokraglenie, Podstawowa) VALUES (1, 1, 1, 0, 1), (1, 2, 2.4, 0, 0), (2, 1, 1, 0, 1)");
            platforma.Wykonaj("INSERT INTO ProduktCecha (ProduktId, CechaId) VALUES (1, 7)");
            // Documents 1 and 2 are invoices, paid and unpaid, and 3 is an offer. All belong to
            // client 20 and are dated 30 days back, inside the one-year window of the recount.
            platforma.Wykonaj(@"INSERT INTO HistoriaDokumentu (Id, KlientId, Rodzaj, NazwaDokumentu, DataDodania, DataUtworzenia, WalutaId, Zaplacono) VALUES
                (1, 20, 'Faktura', 'FV/1', @d, @d, 1, 1), (2, 20, 'Faktura', 'FV/2', @d, @d, 1, 0), (3, 20, 'Oferta', 'OF/3', @d, @d, 1, 0)", new { d = DateTime.Now.AddDays(-30) });
            // Document 1 holds 3 of product 1 in unit 2 and 3 of product 2. Document 2 holds 1 of
            // product 1 and 5 of product 2. Offer 3 holds 1 of product 1, which makes product 1
            // offered to client 20.
            platforma.Wykonaj(@"INSERT INTO HistoriaDokumentuProdukt (DokumentId, ProduktId, ProduktIdBazowy, Ilosc, JednostkaMiary) VALUES
                (1, 1, 1, 3, 2), (1, 2, 2, 3, 1), (2, 1, 1, 1, 1), (2, 2, 2, 5, 1), (3, 1, 1, 1, 1)");
        }

        public void Dispose() => platforma.Dispose();

        /// <summary>
        /// Bare line with the same id as product and base product; the direct calls below pass
        /// nulls and 0 for everything else.
        /// </summary>
        private static HistoriaDokumentuProdukt Pozycja(long produkt, decimal ilosc, long jednostka) =>
            new HistoriaDokumentuProdukt { ProduktId = produkt, ProduktIdBazowy = produkt, Ilosc = ilosc, JednostkaMiary = jednostka };

        [Fact]
        public void PunktyZPolaProduktu_WartoscPolaRazyIloscWJednostcePodstawowej()
        {
            var regula = new PointsFromProductField { ProductField = "PoleLiczba1" };

            // Unit 1 is the base unit: 3 × 1 × field value 2 = 6.
            Assert.Equal(6m, regula.WyliczPunkty(Pozycja(1, 3, 1), null, 0, null));
            // Unit 2 turns 3 into 3 × 2.4 = 7.2 base units; times 2 gives 14.4, and the rule is
            // expected to return the whole 14.
            Assert.Equal(14m, regula.WyliczPunkty(Pozycja(1, 3, 2), null, 0, null));
            // Product 1 has no ProduktJednostka row for unit 9, and such a line yields 0 rather
            // than an error.
            Assert.Equal(0m, regula.WyliczPunkty(Pozycja(1, 3, 9), null, 0, null));
            // PoleLiczba2 is NULL for product 1, so a null field value gives no points.
            Assert.Equal(0m, new PointsFromProductField { ProductField = "PoleLiczba2" }.WyliczPunkty(Pozycja(1, 3, 1), null, 0, null));
            // Unlike a null value, a field name the product lacks throws a plain Exception with
            // this message.
            Assert.Equal("Product doesnt have a field with name: Brak",
                Assert.Throws<Exception>(() => new PointsFromProductField { ProductField = "Brak" }.WyliczPunkty(Pozycja(1, 1, 1), null, 0, null)).Message);
        }

        [Fact]
        public void WarunkiPozycji_CechaOfertaKlientaIZaplacenie()
        {
            var klient = new Klient { Id = 20 };
            var p1 = new DocumentProductDto { ProductId = 1 };
            var p2 = new DocumentProductDto { ProductId = 2 };

            // With Posiada, product 1 passes because it has feature 7 and product 2 fails; with
            // Zadna, product 2 passes.
            var zCecha = new ProduktyZCechaPozycje { Cechy = new long[] { 7 }, Kierunek = CechyJakie.Posiada };
            Assert.True(zCecha.SpelniaWarunek(p1, null, klient));
            Assert.False(zCecha.SpelniaWarunek(p2, null, klient));
            zCecha.Kierunek = CechyJakie.Zadna;
            Assert.True(zCecha.SpelniaWarunek(p2, null, klient));

            // The condition gets the document provider from the container, so it reads the seeded
            // documents. Product 1 is on offer 3 of client 20, product 2 is on no offer, and
            // client 21 has no documents.
            var zOferty = new ProduktOfertaKlientaPunkty(platforma.Baza.Start.Kontener.Resolve<IClientDocumentProvider>()) { Relacja = RelacjaJestNieJest.JEST };
            Assert.True(zOferty.SpelniaWarunek(p1, null, klient));
            Assert.False(zOferty.SpelniaWarunek(p2, null, klient));
            Assert.False(zOferty.SpelniaWarunek(p1, null, new Klient { Id = 21 }));
            // NIE_JEST reverses the check, so product 2, which is absent from the offer, passes.
            zOferty.Relacja = RelacjaJestNieJest.NIE_JEST;
            Assert.True(zOferty.SpelniaWarunek(p2, null, klient));

            // Both overloads are checked: a stored document through Zaplacono, and a line with a
            // DocumentDto through Paid.
            var zaplacony = new DokumentZaplacony();
            Assert.True(zaplacony.SpelniaWarunek(new HistoriaDokumentuBll { Zaplacono = true }));
            Assert.False(zaplacony.SpelniaWarunek(p1, new DocumentDto { Paid = false }, klient));
        }

        [Fact]
        public void PrzeliczPunkty_WarunkiRegulOdwrotneINieaktywneOrazWarunekDokumentuReguly()
        {
            // Line rule with two conditions. The active one lets through product 1 only; the
            // inactive one, naming product 2, is expected to be ignored.
            long regulaPozycji = platforma.DodajRegulePunktowa(typeof(PointsFromProductField), "{Aktywne:True,ProductField:PoleLiczba1}");
            platforma.DodajRegulePunktowa(typeof(WybraneProduktyPunkty), "{Aktywne:True,IdProduktow:[1],ConsideredProducts:[ProduktZeStrony]}", regulaPozycji);
            platforma.DodajRegulePunktowa(typeof(WybraneProduktyPunkty), "{Aktywne:False,IdProduktow:[2],ConsideredProducts:[ProduktZeStrony]}", regulaPozycji);
            // Document rule that rounds the total down to whole points, limited by its condition
            // to paid documents.
            long zaokraglenie = platforma.DodajRegulePunktowa(typeof(RoundingPointsRule), "{Aktywne:True,RoundType:ZaokraglanieWDol,Precision:0}");
            platforma.DodajRegulePunktowa(typeof(DokumentZaplacony), "{Aktywne:True}", zaokraglenie);
            // UruchomDzien builds the modules from the Zadanie rows, so it must follow all inserts
            // and come before the recount.
            platforma.UruchomDzien();
            var punkty = platforma.Baza.Start.Kontener.Resolve<IPunktyDostep>();

            // Document 1 counts only product 1, 3 in unit 2, giving 14, still 14 after rounding
            // down as paid. Document 2 counts 1 × 2 = 2 and is not rounded. Offer 3 is not an
            // invoice and gets no row.
            punkty.PrzeliczPunkty(0, new[] { OdCzegoLiczycPunkty.FakturyZaplacone, OdCzegoLiczycPunkty.FakturyNiezaplacone }, DateTime.Now.AddYears(-1), out var komunikaty);
            // Each check expects exactly one row per invoice, so a recount leaves no rows from the
            // previous one.
            Assert.Equal(new[] { "1 14", "2 2" }, platforma.Pobierz<string>("SELECT DokumentId || ' ' || Punkty FROM PunktyWpisy ORDER BY DokumentId"));

            // The flag is set on the loaded condition instance and never written to Zadanie, so
            // the next recount is expected to use this same instance.
            var warunek = (WarunekRegulyPunktowej)platforma.Baza.Start.Kontener.Resolve<IZadaniaDostep>().PobierzAktywneModuly<RegulaPunktowa>()
                .Single(x => x.Id == regulaPozycji).Warunki.Single(x => x.Aktywne);
            warunek.OdwrocenieWarunku = true;
            punkty.PrzeliczPunkty(0, new[] { OdCzegoLiczycPunkty.FakturyZaplacone, OdCzegoLiczycPunkty.FakturyNiezaplacone }, DateTime.Now.AddYears(-1), out komunikaty);
            // Inverted, the condition keeps only product 2. Document 1 has 3 × 0.5 = 1.5, rounded
            // down to 1 as paid; document 2 has 5 × 0.5 = 2.5, unrounded.
            Assert.Equal(new[] { "1 1", "2 2.5" }, platforma.Pobierz<string>("SELECT DokumentId || ' ' || Punkty FROM PunktyWpisy ORDER BY DokumentId"));

            // Odwrócony warunek reguły całego dokumentu: zaokrąglenie tylko dokumentu niezapłaconego.
            ((WarunekRegulyPunktowej)platforma.Baza.Start.Kontener.Resolve<IZadaniaDostep>().PobierzAktywneModuly<RegulaPunktowa>()
                .Single(x => x.Id == zaokraglenie).Warunki.Single()).OdwrocenieWarunku = true;
            // The line condition stays inverted: document 1 keeps 1.5 unrounded, and document 2's
            // 2.5 is rounded down to 2.
            punkty.PrzeliczPunkty(0, new[] { OdCzegoLiczycPunkty.FakturyZaplacone, OdCzegoLiczycPunkty.FakturyNiezaplacone }, DateTime.Now.AddYears(-1), out komunikaty);
            Assert.Equal(new[] { "1 1.5", "2 2" }, platforma.Pobierz<string>("SELECT DokumentId || ' ' || Punkty FROM PunktyWpisy ORDER BY DokumentId"));

            // With no document kinds to count from, the recount returns a single warning message.
            punkty.PrzeliczPunkty(0, new OdCzegoLiczycPunkty[0], DateTime.Now.AddYears(-1), out komunikaty);
            Assert.Equal(KomunikatRodzaj.warning, komunikaty.Single().Rodzaj);
        }
    }
}
