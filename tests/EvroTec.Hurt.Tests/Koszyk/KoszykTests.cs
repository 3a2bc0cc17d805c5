/*
 * Runs integration tests of the basket through the container that StartTestowy builds on a fresh
 * database. The constructor builds the configuration, inserts one client with units, products and
 * flat prices, builds the modules and then resolves the basket services and the client. xUnit
 * creates a new instance for each test and calls Dispose afterwards, so every test gets its own
 * database. Tests add or remove lines through IBasketBrokerApi and then reload with GetBasket
 * before checking quantities and totals. Expected values are traced from the inserted prices, VAT
 * rates, weights and unit factors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core;
using EvroTec.Hurt.Core.BLL.Koszyk;
using EvroTec.Hurt.Core.Brokers.Interfaces;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using Klient = EvroTec.Hurt.Core.Klient;
using EvroTec.Hurt.Model.Api;
using EvroTec.Hurt.Model.Api.Logic;
using EvroTec.Hurt.Model.Api.Part;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Exceptions;
using EvroTec.Hurt.Tests.Start;
using Unity;
using Xunit;
using AkcjeKoszyka = EvroTec.Hurt.Model.Enums.AkcjeKoszyka;

namespace EvroTec.Hurt.Tests.Koszyk
{
    /// <summary>
    /// Koszyk klienta z kontenera startu (kroki 1-3 i 5 na nowej bazie) z klientem, jednostkami, produktami i cenami płaskimi
    /// jak w README: produkt 1 (cena hurtowa 10, klienta 9, VAT 23, 0.5 kg, też w opakowaniach po 10 szt.),
    /// 2 (5 / 4.25, VAT 23, 0.1 kg) i 3 (20 / 20, VAT 8, 0.2 kg); ilości w sztukach bez miejsc po przecinku.
    /// </summary>
    public sealed class KoszykTests : IDisposable
    {
        private readonly StartTestowy baza = new StartTestowy();
        private readonly IKoszykiDostep koszyki;
        private readonly IBasketBrokerApi broker;
        private readonly Klient klient;
        /// <summary>
        /// API view of client 1 with language 1, matching the inserted Klient row; it is passed to
        /// every broker call.
        /// </summary>
        private readonly ClientDto klientApi = new ClientDto { Id = 1, LanguageId = 1 };

        public KoszykTests()
        {
            // The configuration is built before the rows are inserted, and the modules after them.
            baza.Start.ZbudujKonfiguracje();
            baza.Wykonaj(@"INSERT INTO Klient (Id, Nazwa, JezykId) VALUES (1, 'Hurtownia Test', 1);
                INSERT INTO Jednostka (Id, Nazwa) VALUES (1, 'szt'), (2, 'op');
                INSERT INTO Produkt (Id, Nazwa, Kod, KodKreskowy, Vat, Waga) VALUES (1, 'Kabel', 'KAB-1', '5900000000011', 23, 0.5),
                    (2, 'Wtyczka', 'KAB-2', '5900000000022', 23, 0.1), (3, 'Taśma', 'KAB-3', '5900000000033', 8, 0.2);
                INSERT INTO ProduktJednostka (ProduktId, JednostkaId, PrzelicznikIlosc, Zaokraglenie, Podstawowa)
                    VALUES (1, 1, 1, 0, 1), (1, 2, 10, 0, 0), (2, 1, 1, 0, 1), (3, 1, 1, 0, 1);
                INSERT INTO FlatCeny (KlientId, ProduktId, CenaNettoDokladna, CenaHurtowaNetto, WalutaId)
                    VALUES (1, 1, 9, 10, 1), (1, 2, 4.25, 5, 1), (1, 3, 20, 20, 1);");
            baza.Start.ZbudujModuly();
            koszyki = baza.Start.Kontener.Resolve<IKoszykiDostep>();
            broker = baza.Start.Kontener.Resolve<IBasketBrokerApi>();
            klient = baza.Dane.PobierzPojedynczy<Klient>(1L);
        }

        /// <summary>
        /// Disposing the start object disposes the test database after each test.
        /// </summary>
        public void Dispose() => baza.Dispose();

        /// <summary>
        /// Creates a basket named "Test" for the client and loads it by the returned id.
        /// </summary>
        private KoszykBll NowyKoszyk() => koszyki.GetBasket(klient, koszyki.StworzNowyKoszyk(klient, "Test"));

        /// <summary>
        /// Adds one key and quantity through the broker, with a default config when none is given;
        /// it returns the broker's messages about the added lines.
        /// </summary>
        private List<BasketProductStatementApi> Dodaj(KoszykBll koszyk, ApiProductKeyType typ, string klucz, decimal ilosc, CreateBasketConfigApi ustawienia = null)
            => broker.AddBasketItems(koszyk, typ, new List<BasketItemAddition> { new BasketItemAddition { Key = klucz, Quantity = ilosc } },
                klientApi, 1, ustawienia ?? new CreateBasketConfigApi());

        [Fact]
        public void LinesAreAddedValuedChangedAndRemovedThroughTheStartsContainer()
        {
            var koszyk = NowyKoszyk();
            // Product 1 by Id, 2 × 9 = 18. Product 3 by code, 1 × 20 = 20.
            Dodaj(koszyk, ApiProductKeyType.Id, "1", 2);
            Dodaj(koszyk, ApiProductKeyType.Kod, "KAB-3", 1);

            koszyk = koszyki.GetBasket(klient, koszyk.Id);
            Assert.Equal(new[] { 18m, 20m }, koszyk.BasketItems.Select(x => x.WartoscNetto));
            Assert.Equal(38m, koszyk.TotalNetValue.Wartosc);
            // Gross value: 18 × 1.23 + 20 × 1.08 = 22.14 + 21.6 = 43.74.
            Assert.Equal(43.74m, koszyk.TotalGrossValue.Wartosc);
            Assert.Equal(0m, koszyk.DeliveryNetValue.Wartosc);
            Assert.Equal("PLN", koszyk.TotalNetValue.Waluta);

            var pierwsza = koszyk.BasketItems[0];
            // TypPozycji is copied from the existing line. The expected quantity 5 is the earlier
            // 2 plus the 3 carried by this change.
            koszyk = koszyki.ZmienPozycjeKoszyka(new List<KoszykPozycje> { new KoszykPozycje(1, 1, 3, 1, koszyk.Id) { TypPozycji = pierwsza.TypPozycji } },
                klient, out _, out _, out _, out _, out _, koszyk);
            Assert.Equal(5m, koszyk.ProductsIdsVsQuantities[1]);

            // Removing by barcode takes out product 3. What is left is 5 × 9 = 45.
            broker.RemoveBasketItems(koszyk, ApiProductKeyType.Barcode, new List<string> { "5900000000033" }, klientApi);
            koszyk = koszyki.GetBasket(klient, koszyk.Id);
            Assert.Equal(new long[] { 1 }, koszyk.BasketItems.Select(x => x.ProduktId));
            Assert.Equal(45m, koszyk.TotalNetValue.Wartosc);
        }

        [Fact]
        public void TotalsWithAndWithoutDiscountVatWeightAndTheLineDiscountOfABasketRule()
        {
            var koszyk = NowyKoszyk();
            Dodaj(koszyk, ApiProductKeyType.Id, "1", 3);
            Dodaj(koszyk, ApiProductKeyType.Id, "2", 2);
            koszyk = koszyki.GetBasket(klient, koszyk.Id);

            // With discount: 3 × 9 + 2 × 4.25 = 35.5. Without: 3 × 10 + 2 × 5 = 40.
            Assert.Equal(35.5m, koszyk.TotalWholesaleNetValueWithDiscount.Wartosc);
            Assert.Equal(40m, koszyk.TotalWholesaleNetValueWithoutDiscount.Wartosc);
            // 35.5 × 1.23 = 43.665, rounded to 43.67; 40 × 1.23 = 49.2.
            Assert.Equal(43.67m, koszyk.TotalWholesaleGrossValueWithDiscount.Wartosc);
            Assert.Equal(49.2m, koszyk.TotalWholesaleGrossValueWithoutDiscount.Wartosc);
            // VAT is 43.67 − 35.5 = 8.17. Weight is 3 × 0.5 + 2 × 0.1 = 1.7.
            Assert.Equal(8.17m, koszyk.TotalVatValueWithDiscount.Wartosc);
            Assert.Equal(1.7m, koszyk.TotalWeight);

            // Reguła: 20% od ceny hurtowej (10) zamiast rabatu klienta (10%) - cena pozycji 8, rabat dodatkowy względem ceny klienta 9.
            var pozycja = koszyk.BasketItems[0];
            pozycja.DodatkoweRabaty = new List<RabatDodatkowyDlaPozycji> { new RabatDodatkowyDlaPozycji(7, AkcjeKoszyka.FormaRabatowania.CenaTowaru, Wartosc.Wieksza,
                TrybLiczeniaRabatuWKoszyku.Nadpisz, AkcjeKoszyka.OdCzegoLiczyc.CenaHurtowa, 20, default, KomunikatRodzaj.Informacja, null, 1, false) };
            ((KoszykiDostep)koszyki).UstawRabatDodatkowyDlaPozycjiKoszykowych(new List<IKoszykPozycja> { pozycja }, 1);
            var wartosci = baza.Start.Kontener.Resolve<EvroTec.Hurt.Core.Contracts.Builders.IBasketValueBuilder>();
            wartosci.TotalWholesaleNetValueWithDiscount(koszyk);
            wartosci.TotalNetValue(koszyk);

            Assert.Equal(8m, Math.Round(pozycja.CenaNetto, 4));
            // 3 × 8 + 2 × 4.25 = 24 + 8.5 = 32.5.
            Assert.Equal(32.5m, koszyk.TotalNetValue.Wartosc);

            // Pozycja w opakowaniach (2 op = 20 szt.): ceny za sztukę razy ilość w sztukach.
            var wOpakowaniach = NowyKoszyk();
            broker.AddBasketItems(wOpakowaniach, ApiProductKeyType.Id, new List<BasketItemAddition> { new BasketItemAddition { Key = "1", Quantity = 2, UnitId = "op" } },
                klientApi, 1, new CreateBasketConfigApi());
            wOpakowaniach = koszyki.GetBasket(klient, wOpakowaniach.Id);
            // 20 pieces × 9 = 180 and × 10 = 200; 200 × 1.23 = 246.
            Assert.Equal(180m, wOpakowaniach.TotalWholesaleNetValueWithDiscount.Wartosc);
            Assert.Equal(200m, wOpakowaniach.TotalWholesaleNetValueWithoutDiscount.Wartosc);
            Assert.Equal(246m, wOpakowaniach.TotalWholesaleGrossValueWithoutDiscount.Wartosc);
        }

        [Fact]
        public void QuantityIsRoundedUpToTheUnitAndTheChangeIsReportedOrRefused()
        {
            var koszyk = NowyKoszyk();
            // Product 2 allows no decimals, so 1.2 is rounded up to 2 and a message names the
            // changed line.
            var komunikaty = Dodaj(koszyk, ApiProductKeyType.Id, "2", 1.2m);

            Assert.Contains(komunikaty, x => x.Message.Contains("Zmieniono ilość pozycji Wtyczka"));
            Assert.Equal(2m, koszyki.GetBasket(klient, koszyk.Id).ProductsIdsVsQuantities[2]);
            // With ErrorOnProductQuantityChange set, the same kind of rounding (0.5) throws
            // instead of adjusting the quantity.
            Assert.Throws<ImpossibleOperationException>(() => Dodaj(koszyk, ApiProductKeyType.Id, "3", 0.5m, new CreateBasketConfigApi { ErrorOnProductQuantityChange = true }));
            // A quantity of zero is refused with DeficientObjectException.
            Assert.Throws<DeficientObjectException>(() => Dodaj(koszyk, ApiProductKeyType.Id, "3", 0));

            broker.AddBasketItems(koszyk, ApiProductKeyType.Id, new List<BasketItemAddition> { new BasketItemAddition { Key = "1", Quantity = 2, UnitId = "op" } },
                klientApi, 1, new CreateBasketConfigApi());
            koszyk = koszyki.GetBasket(klient, koszyk.Id);
            // Two packages of 10 are stored as 20 in the base unit.
            Assert.Equal(20m, koszyk.BasketItems.Single(x => x.ProduktId == 1).IloscWJednostcePodstawowej);
        }

        [Fact]
        public void ProductsAreMatchedByIdBarcodeOrCodeAndUnknownKeysAreRefused()
        {
            var koszyk = NowyKoszyk();
            Dodaj(koszyk, ApiProductKeyType.Barcode, "5900000000022", 1);
            Dodaj(koszyk, ApiProductKeyType.Kod, "KAB-3", 1);
            // A second addition by the same code adds to the line, so the quantity is 1 + 2 = 3.
            Dodaj(koszyk, ApiProductKeyType.Kod, "KAB-3", 2);

            Assert.Equal(new Dictionary<long, decimal> { { 2, 1 }, { 3, 3 } }, koszyki.GetBasket(klient, koszyk.Id).ProductsIdsVsQuantities);
            Assert.Throws<ObjectNotFoundException>(() => Dodaj(koszyk, ApiProductKeyType.Kod, "BRAK-9", 1));
            Assert.Throws<ObjectNotFoundException>(() => Dodaj(koszyk, ApiProductKeyType.Barcode, "5900000000099", 1));
            // Product 1 was never added to this basket, so removing it throws
            // ObjectNotFoundException.
            Assert.Throws<ObjectNotFoundException>(() => broker.RemoveBasketItems(koszyk, ApiProductKeyType.Id, new List<string> { "1" }, klientApi));
        }
    }
}
