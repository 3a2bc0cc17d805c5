/*
 * Tests the virtual-product provider that the container resolves from the
 * provider_wirtualne_produkty setting. Without the setting nothing is resolved, and a dictionary
 * maps each provider's assembly-qualified name to its short name. The Elvorix test reads a CSV of
 * variants beside a base product and checks the variant's code, name, features, price and picture.
 * The CyriZo test runs the synchronisation hook to mark virtual products and then builds one from
 * its base product.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvroTec.Hurt.Api.SdkModel.Attribute;
using EvroTec.Hurt.Api.SdkModel.Client;
using EvroTec.Hurt.Api.SdkModel.Feature;
using EvroTec.Hurt.Api.SdkModel.Product;
using EvroTec.Hurt.Core.BLL.WirtualneProduktyProvidery;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.Helper.Slowniki;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Tests.Start;
using Unity;
using Xunit;

namespace EvroTec.Hurt.Tests.Wirtualne
{
    /// <summary>
    /// Dostawca produktów wirtualnych z kontenera startu, wybrany ustawieniem provider_wirtualne_produkty (wiersz tabeli Ustawienie).
    /// </summary>
    [Collection("Resolver")]
    public class ProduktyWirtualneTests
    {
        /// <summary>
        /// Eighteen ';'-separated columns. Data rows must keep the same positions: New PCD is the
        /// 5th, New Minimum Retail Price netto the 9th, New Pic the 12th and Metka the last.
        /// </summary>
        private const string Naglowek = "Part number;New Part number;New name;New Ean;New PCD;New ET;New Detaliczna netto;New Level 1 Netto;"
            + "New Minimum Retail Price netto;color;New CB;New Pic;New ProductCard Color;New Color;New Opis;New YT;New 3d;Metka";

        /// <summary>
        /// Seeds the provider type as an assembly-qualified name built from klasa. It also seeds
        /// Metka as the CSV header read as a feature, New name as the required field, and client 1.
        /// Configuration is built before resolving, so call this before other
        /// configuration-dependent steps.
        /// </summary>
        private static ProduktyWirtualneProvider Dostawca(StartTestowy baza, string klasa)
        {
            baza.Wykonaj("INSERT INTO Ustawienie (Id, Symbol, Wartosc) VALUES ('p', 'provider_wirtualne_produkty', @typ), "
                + "('h', 'ElvorixCsvHeadersForFeartures', 'Metka'), ('r', 'ElvorixRequiredProductFieldFromCsv', 'New name')",
                new { typ = $"EvroTec.Hurt.Core.ProduktyWirtualne.Providers.{klasa},EvroTec.Hurt.Core" });
            baza.Wykonaj("INSERT INTO Klient (Id, Nazwa, JezykId, WalutaId) VALUES (1, 'Klient', 1, 1)");
            baza.Start.ZbudujKonfiguracje();
            return baza.Start.Kontener.Resolve<ProduktyWirtualneProvider>();
        }

        [Fact]
        public void SlownikUstawieniaPodajeDostawcowABezUstawieniaNieMaDostawcy()
        {
            using (var baza = new StartTestowy())
            {
                baza.Start.ZbudujKonfiguracje();
                // Nothing is seeded, so the provider resolves to null.
                Assert.Null(baza.Start.Kontener.Resolve<ProduktyWirtualneProvider>());
                var slownik = baza.Start.Kontener.Resolve<IDictionaryProvider>().GetDictionary(typeof(SlownikKlasProviderowWirtualnychProduktow), SlownikTyp.ZKlasySlownika);
                Assert.Equal("CyriZo", slownik["EvroTec.Hurt.Core.ProduktyWirtualne.Providers.CyriZo,EvroTec.Hurt.Core"]);
                Assert.Equal("ElvorixVirtualProducts", slownik["EvroTec.Hurt.Core.ProduktyWirtualne.Providers.ElvorixVirtualProducts,EvroTec.Hurt.Core"]);
            }
        }

        [Fact]
        public void ElvorixBudujeWariantyZPlikuCsvZCechamiCenaIZdjeciem()
        {
            string katalogCsv = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Zasoby");
            using (var baza = new StartTestowy())
            {
                try
                {
                    var dostawca = Dostawca(baza, "ElvorixVirtualProducts");
                    // 987 is JR. 5201 and 5202 share an attribute, holding 5x112 and 5x120.
                    baza.Wykonaj("INSERT INTO Cecha (Id, Nazwa, AtrybutId) VALUES (987, 'JR', 55), (5001, 'Srebrny', 393914919), "
                        + "(5101, '73.1', 1935854324), (5201, '5x112', 1118557388), (5202, '5x120', 1118557388)");
                    // The picture is written under KatalogWdrozenia. Its file URI goes into the
                    // New Pic column.
                    string zdjecie = Path.Combine(baza.Start.Kontener.Resolve<EvroTec.Hurt.Start.UstawieniaStartu>().KatalogWdrozenia, "felga.png");
                    File.WriteAllText(zdjecie, "PNG");
                    // CreateDirectory also creates the Zasoby and Obrazki levels if they are
                    // missing.
                    Directory.CreateDirectory(Path.Combine(katalogCsv, "Obrazki", "produkty-wirtualne"));
                    File.WriteAllLines(Path.Combine(katalogCsv, "Obrazki", "produkty-wirtualne", "danebmfjr.csv"), new[]
                    {
                        Naglowek,
                        $"JR11;JR11-BLK;Felga czarna;;5x120;;;;100;black;;{new Uri(zdjecie)};;;;;;Nowość",
                        "JR11;JR11-GLD;;;;;;;;gold;;;;;;;;Nowość",
                        "NAK;NAK-2;Nakrętka;;;;;;;;;;;;;;;"
                    });
                    // The base product carries 5x112 (5201) and a price level 7 with no values.
                    var produkt = new ProduktBazowy { Id = 1, Kod = "JR11", Widoczny = true, IdCechPRoduktu = new HashSet<long> { 987, 5001, 5101, 5201 },
                        CenyPoziomy = new Dictionary<int, CenaPoziomu> { [7] = new CenaPoziomu() } };

                    var wynik = dostawca.PobierzProduktyWirtualne(new List<ProduktBazowy> { produkt }, baza.Dane.PobierzPojedynczy<Hurt.Core.Klient>(1L));

                    // Only JR11-BLK comes back. JR11-GLD, whose New name is empty, yields no
                    // product.
                    var wirtualny = Assert.Single(wynik.VirtualProducts);
                    // Nowość is not seeded, so its id is read from the database after the call.
                    long metka = baza.Dane.PobierzWgSqlSkalar<long>("SELECT c.Id FROM Cecha c JOIN Atrybut a ON a.Id = c.AtrybutId WHERE a.Nazwa = 'Metka' AND c.Nazwa = 'Nowość'");
                    // The PCD value 5x120 swaps 5201 for 5202 under the same attribute. The Metka
                    // value is added, and the other features are copied.
                    Assert.Equal(new long[] { 987, 5001, 5101, 5202, metka }.OrderBy(x => x), wirtualny.IdCechPRoduktu.OrderBy(x => x));
                    // Minimum retail price 100 lands on level 7. Id -1 is the base product's Id
                    // with the sign flipped, as -2 is for product 2 in the CyriZo test.
                    Assert.Equal(("JR11-BLK", "Felga czarna", -1L, 100m, "123.00 PLN"),
                        (wirtualny.Kod, wirtualny.Nazwa, wirtualny.Id, wirtualny.CenyPoziomy[7].Netto, wirtualny.OpisKrotki3));
                    // The stored picture path resolves through IFileProvider to a copy of the
                    // written file.
                    Assert.Equal("PNG", File.ReadAllText(baza.Start.Kontener.Resolve<IFileProvider>()
                        .GetAbsolutePathOnServer(wirtualny.ZdjecieGlowne.Path, wirtualny.ZdjecieGlowne.FileName)));
                    // The base product that had variants is reported as abstract.
                    Assert.Equal(new long[] { 1 }, wynik.ProduktyAbstrakcyjne);

                    // Produkt bez cechy JR ani CVR i bez własnego koloru.
                    var nakretka = new ProduktBazowy { Id = 3, Kod = "NAK", Widoczny = true, IdCechPRoduktu = new HashSet<long>() };
                    // Seeding and configuration are already done, so the same provider serves a
                    // second call.
                    Assert.Equal("NAK-2", Assert.Single(dostawca.PobierzProduktyWirtualne(new List<ProduktBazowy> { nakretka }, baza.Dane.PobierzPojedynczy<Hurt.Core.Klient>(1L)).VirtualProducts).Kod);
                }
                finally
                {
                    // Removes the whole Zasoby tree, not only the CSV, even when an assert fails.
                    Directory.Delete(katalogCsv, true);
                }
            }
        }

        [Fact]
        public void CyriZoOznaczaProduktyWirtualnePrzySynchronizacjiIBudujeJeZJednostkamiBazowego()
        {
            using (var baza = new StartTestowy())
            {
                var dostawca = Dostawca(baza, "CyriZo");
                baza.Wykonaj("INSERT INTO Jednostka (Id, Nazwa) VALUES (1, 'szt'), (2, 'karton')");
                // Unit 9 has no Jednostka row and no factor set.
                var bazowy = new ProduktBazowy { Id = 1, Kod = "OPONA-A", Nazwa = "Opona A", JednostkaPodstawowa = new JednostkaProduktu { Id = 1, Przelicznik = 1 } };
                bazowy.Jednostki = new List<JednostkaProduktu> { bazowy.JednostkaPodstawowa, new JednostkaProduktu { Id = 2, Przelicznik = 12 }, new JednostkaProduktu { Id = 9 } };
                var produkty = new List<Produkt> { bazowy, new ProduktBazowy { Id = 2, Kod = "OPONA-B" } };
                // Product 2 has feature 70, whose value "1" is under the attribute named
                // "CECHADOKK B2B - Wirtualny".
                var cechyProduktow = new List<ProductFeatureApi> { new ProductFeatureApi(2, 70) };
                var cechy = new List<FeatureApi> { new FeatureApi(70, 7, "1"), new FeatureApi(71, 7, "x") };
                var atrybuty = new Dictionary<int, AttributeApi> { [7] = new AttributeApi("CECHADOKK B2B - Wirtualny", 7) };
                Action synchronizacja = () =>
                {
                    var tlumaczenia = new List<Tlumaczenie>();
                    var kategorie = new List<ProductCategoryConnectorApi>();
                    var ukryte = new List<ProductVisibilityApi>();
                    var zamienniki = new List<ProduktyZamienniki>();
                    var klienci = new Dictionary<long, ClientApi>();
                    dostawca.SynchronizatorPrzetwarzajWirtualneProdukty(ref produkty, ref tlumaczenia, new Dictionary<long, Produkt>(), ref cechyProduktow, ref kategorie,
                        null, ref ukryte, ref zamienniki, new Dictionary<long, ProductCategoryApi>(), ref cechy, ref atrybuty, ref klienci);
                };

                synchronizacja();
                // Product 2 becomes abstract with PoleLiczba1 taken from its feature value 1.
                // Product 1 is untouched. The cast makes both tuples the same type.
                Assert.Equal(new[] { (false, (decimal?)null), (true, 1m) }, produkty.Select(x => (x.Abstrakcyjny, x.PoleLiczba1)));

                var wirtualny = Assert.Single(dostawca.PobierzProduktyWirtualne(produkty.Cast<ProduktBazowy>().ToList(), baza.Dane.PobierzPojedynczy<Hurt.Core.Klient>(1L)).VirtualProducts);
                // The virtual product from product 2 lists product 1 as its only substitute and
                // takes product 1's units. Unit 9, with no Jednostka row, is left out.
                Assert.Equal((-2L, "OPONA-B", 1L, "szt:1 karton:12"), (wirtualny.Id, wirtualny.Kod, wirtualny.Zamienniki.Single(),
                    string.Join(" ", wirtualny.Jednostki.Select(x => $"{x.Nazwa}:{x.Przelicznik}"))));
                Assert.Contains("<strong>Opona A</strong> (kod zamiennika: <strong>OPONA-A</strong>)", wirtualny.PopupKomunikat);

                cechyProduktow.Add(new ProductFeatureApi(1, 71));
                // The value "x" of feature 71 does not parse, and the sync fails. xUnit's Throws
                // needs exactly System.Exception, not a subtype.
                Assert.Contains("nie udało się sparsować cechy: x", Assert.Throws<Exception>(synchronizacja).Message);
            }
        }
    }
}
