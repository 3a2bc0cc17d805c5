/*
 * Integration tests of cart finalization and related services over one fresh database per test.
 * The constructor seeds clients, products, prices, a limit template and an acceptance template,
 * builds configuration and modules, then resolves the cart service. Koszyk creates a cart and adds
 * lines through that service, Klient reloads a client by id and Wiersz reads decimal rows. Tests
 * check the written order rows, sub-account limits and hierarchy, and coupon checks at
 * finalization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.Koszyk;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.Parametry;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Exceptions;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Tests.Start;
using Unity;
using Xunit;

namespace EvroTec.Hurt.Tests.Zamowienia
{
    /// <summary>
    /// Finalizacja koszyka z kontenera startu na nowej bazie z wierszami jak w README: konto 1 (produkty 1 i 2 po 9 i 4.25 netto,
    /// VAT 23, produkt 2 kosztuje też 50 punktów), jego subkonto 2 z limitem 100 netto na miesiąc i szablonem akceptacji
    /// przekroczonego limitu z poziomami 1 (klient 3) i 2 (klient 4); bez licencji akceptacji koszyków i szablonów limitów.
    /// </summary>
    public sealed class ZamowieniaTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own database, released
        /// in Dispose.
        /// </summary>
        private readonly StartTestowy baza = new StartTestowy();
        private readonly IKoszykiDostep koszyki;

        public ZamowieniaTests()
        {
            baza.Wykonaj(@"INSERT INTO Klient (Id, Nazwa, Email, JezykId, Aktywny, KlientNadrzednyId, Subkonto_SzablonLimitowId, Subkonto_SzablonAkceptacjiPrzekrocznyLimitId)
                    VALUES (1, 'Firma', 'firma@example.com', 1, 1, NULL, NULL, NULL), (2, 'Zakupy', 'zakupy@example.com', 1, 1, 1, 1, 1),
                           (3, 'Kierownik', 'kierownik@example.com', 1, 1, 1, NULL, NULL), (4, 'Dyrektor', 'dyrektor@example.com', 1, 1, 1, NULL, NULL);
                INSERT INTO Jednostka (Id, Nazwa) VALUES (1, 'szt');
                INSERT INTO Produkt (Id, Nazwa, Kod, KodKreskowy, Vat, Waga, CenaWPunktach) VALUES (1, 'Kabel', 'KAB-1', '5900000000011', 23, 0.5, NULL),
                    (2, 'Wtyczka', 'KAB-2', '5900000000022', 23, 0.1, 50);
                INSERT INTO ProduktJednostka (ProduktId, JednostkaId, PrzelicznikIlosc, Zaokraglenie, Podstawowa) VALUES (1, 1, 1, 0, 1), (2, 1, 1, 0, 1);
                INSERT INTO FlatCeny (KlientId, ProduktId, CenaNettoDokladna, CenaHurtowaNetto, WalutaId) VALUES (1, 1, 9, 10, 1), (1, 2, 4.25, 5, 1), (2, 1, 9, 10, 1);
                INSERT INTO SzablonLimitow (Id, Nazwa, Tworca, Wartosc, IloscMiesiecy, OdKiedy, TypCeny) VALUES (1, 'Miesięczny', 1, 100, 1, '2025-01-01', 'NetCena');
                INSERT INTO SzablonAkceptacji (Id, Nazwa, Tworca) VALUES (1, 'Ponad limit', 1);
                INSERT INTO SzablonAkceptacjiPoziomy (Id, SzablonAkceptacjiId, Poziom, Klienci) VALUES (10, 1, 1, '[3]'), (11, 1, 2, '[4]');");
            // Configuration and modules are built once the seed rows exist, and the cart service
            // is resolved after both.
            baza.Start.ZbudujKonfiguracje();
            baza.Start.ZbudujModuly();
            koszyki = baza.Start.Kontener.Resolve<IKoszykiDostep>();
        }

        public void Dispose() => baza.Dispose();

        /// <summary>
        /// Each call reads the client again instead of reusing an earlier object.
        /// </summary>
        private IKlient Klient(long id) => baza.Start.Kontener.Resolve<IClientManager>().Pobierz(id, null);

        private KoszykBll Koszyk(long klientId, params (long produkt, decimal ilosc, TypPozycjiKoszyka typ)[] pozycje)
        {
            var klient = Klient(klientId);
            // The cart is re-read by id after adding, so the returned object carries the added
            // lines and values; every line uses unit 1.
            var koszyk = koszyki.GetBasket(klient, koszyki.StworzNowyKoszyk(klient, "Test"));
            koszyki.SprawdzIDodajProduktDoKoszyka(pozycje.Select(x => new ParametryDodawaniaProduktuDoKoszyka { IdProduktu = x.produkt, Ilosc = x.ilosc, IdJednostki = 1, TypPozycji = x.typ }).ToArray(),
                koszyk, klient, 1);
            return koszyki.GetBasket(klient, koszyk.Id);
        }

        private List<decimal> Wiersz(string sql, object parametry = null) => baza.Dane.PobierzWgSql<decimal>(sql, parametry);

        [Fact]
        public void BasketIsFinalizedIntoAnOrderWithItsLinesValuesAndPointsEntryThroughTheStartsContainer()
        {
            // Two of product 1 at standard price and one of product 2 paid in points.
            var koszyk = Koszyk(1, (1, 2, TypPozycjiKoszyka.Standardowy), (2, 1, TypPozycjiKoszyka.Punkty));
            ((KoszykiDostep)koszyki).StworzJakoZamowienie(koszyk, null, Klient(1), out var linie);
            var kabel = linie.Single(x => x.ProduktId == 1);
            // Gross unit price 9 * 123 / 100 = 11.07.
            Assert.Equal((2m, 9m, 23m, 11.07m), (kabel.Ilosc, kabel.CenaNetto, kabel.Vat, kabel.CenaBrutto));

            Assert.Equal("Twoje zamówienie zostało wysłane", koszyki.FinalizacjaKoszyka(koszyk, Klient(1), null, out var id));

            // The temporary number ends with the current year.
            Assert.Equal($"B2B/1/{DateTime.Now.Year}", baza.Dane.PobierzWgSql<string>("SELECT NumerTymczasowyZamowienia FROM Zamowienie WHERE Id = @id AND KlientId = 1", new { id }).Single());
            // In order: quantity 2, net 2 * 9 = 18, gross 2 * 11.07 = 22.14, then quantity 1 of
            // product 2; the later selects do not filter by document and rely on this being the
            // only order in the fresh database.
            Assert.Equal(new[] { 2m, 18m, 22.14m, 1m }, Wiersz("SELECT Ilosc FROM ZamowienieProdukt WHERE DokumentId = @id AND ProduktId = 1 UNION ALL SELECT WartoscNetto FROM ZamowienieProdukt WHERE ProduktId = 1 UNION ALL SELECT WartoscBrutto FROM ZamowienieProdukt WHERE ProduktId = 1 UNION ALL SELECT Ilosc FROM ZamowienieProdukt WHERE ProduktId = 2", new { id }));
            Assert.Equal(koszyk.TotalNetValue.Wartosc, Wiersz("SELECT WartoscNetto FROM Zamowienie").Single());
            // The points entry debits 50 points for one product 2.
            Assert.Equal(-50m, Wiersz("SELECT Punkty FROM PunktyWpisy WHERE KlientId = 1 AND DokumentId = @id", new { id }).Single());
            // Finalization leaves no cart or cart lines behind.
            Assert.Empty(Wiersz("SELECT Id FROM KoszykBll UNION ALL SELECT Id FROM KoszykPozycje"));
        }
        [Fact]
        public void WithoutTheLicencesASubAccountBasketOverItsTemplateLimitIsOrderedWithoutAcceptance()
        {
            var subkonta = (SubkontaDostep)baza.Start.Kontener.Resolve<ISubkontaDostep>();
            // Without the licences no limits are returned for sub-account 2.
            Assert.Null(subkonta.PobierzLimity(Klient(2)));
            Assert.Null(subkonta.PobierzLimityNaOferty(Klient(2)));

            // 12 * 9 = 108 net is over the template's 100 limit, yet the order is sent.
            Assert.Equal("Twoje zamówienie zostało wysłane", koszyki.FinalizacjaKoszyka(Koszyk(2, (1, 12, TypPozycjiKoszyka.Standardowy)), Klient(2), null, out var id));
            Assert.Equal(new[] { 2m, 108m }, Wiersz("SELECT KlientId FROM Zamowienie WHERE Id = @id UNION ALL SELECT WartoscNetto FROM Zamowienie WHERE Id = @id", new { id }));
            // No acceptance request is written.
            Assert.Empty(Wiersz("SELECT Id FROM AkceptacjaKoszykow"));
        }

        [Fact]
        public void SqlServerFunctionsOfSubAccountsRunOverTheTables()
        {
            var subkonta = (SubkontaDostep)baza.Start.Kontener.Resolve<ISubkontaDostep>();
            // Client 5 is an active and client 6 an inactive sub-account of 2, two levels under 1.
            baza.Wykonaj("INSERT INTO Klient (Id, Nazwa, Aktywny, KlientNadrzednyId) VALUES (5, 'Magazyn', 1, 2), (6, 'Stary', 0, 2)");

            // 5 goes up through 2 to the main account 1.
            Assert.Equal(1, subkonta.PobierzIdGlownegoKontaNadrzednego(5));
            // Descendants of 1 include grandchild 5 but not inactive 6; with false, client 2 gets
            // 6 as well. Results are sorted before comparing.
            Assert.Equal(new long[] { 2, 3, 4, 5 }, subkonta.PobierzIdKontPodrzednych(Klient(1)).OrderBy(x => x));
            Assert.Equal(new long[] { 5, 6 }, subkonta.PobierzIdKontPodrzednych(Klient(2), false).OrderBy(x => x));
            // The inactive client still reports main account 1.
            Assert.Equal(1, Klient(6).Subkonta_GlowneKontoNadrzedneId);
        }

        [Fact]
        public void CouponCodeMustExistBeUnusedAndValidWhenTheBasketIsFinalized()
        {
            var kupony = baza.Start.Kontener.Resolve<EvroTec.Hurt.Core.Contracts.Providers.Coupon.ICouponCodeProvider>();
            // Coupon 1 ends tomorrow, coupon 2 ended yesterday; codes are unused one-time, used
            // one-time, under the expired coupon without own end date, and under it with its own
            // end date tomorrow.
            baza.Wykonaj(@"INSERT INTO Coupon (Id, EndDate) VALUES (1, @jutro), (2, @wczoraj);
                INSERT INTO CouponCode (Code, CouponId, EndDate, OneTimeUse, IsUsed) VALUES ('DOBRY', 1, NULL, 1, 0), ('UZYTY', 1, NULL, 1, 1),
                    ('STARY', 2, NULL, 0, 0), ('PRZEDLUZONY', 2, @jutro, 0, 0);", new { jutro = DateTime.Now.AddDays(1), wczoraj = DateTime.Now.AddDays(-1) });
            // A cart carrying only the code is enough for the check.
            KoszykBll Z(string kod) => new KoszykBll { CouponCode = kod };

            // No code, an unused valid code and a code whose own end date outlives its coupon all
            // pass without exception.
            kupony.CheckCouponAvailabilityDuringBasketFinalization(Z(null), Klient(1));
            kupony.CheckCouponAvailabilityDuringBasketFinalization(Z("DOBRY"), Klient(1));
            kupony.CheckCouponAvailabilityDuringBasketFinalization(Z("PRZEDLUZONY"), Klient(1));
            // A used code, an expired one and a code with no row each throw
            // ImpossibleOperationException.
            foreach (var kod in new[] { "UZYTY", "STARY", "BRAK" })
            {
                Assert.Throws<ImpossibleOperationException>(() => kupony.CheckCouponAvailabilityDuringBasketFinalization(Z(kod), Klient(1)));
            }
        }
    }
}
