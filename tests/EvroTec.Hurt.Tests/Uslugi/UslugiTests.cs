/*
 * Tests site services resolved from the StartTestowy container, each on a fresh database. Baza
 * seeds that test's rows and builds configuration before anything is resolved. The tests cover
 * newsletter sign-up and resignation, CSV export of products and clients with keyed columns,
 * one-way and two-way product substitutes, TNT city lookup, and postal-code ranges from a CSV
 * file. The class is in the xUnit "Resolver" collection, so it never runs in parallel with other
 * classes in that collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.Importy;
using EvroTec.Hurt.Core.Maile;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Custom;
using EvroTec.Hurt.Model.DaneObiektuAdmina;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Tests.Moduly;
using EvroTec.Hurt.Start;
using EvroTec.Hurt.Tests.Start;
using FakeItEasy;
using Unity;
using Xunit;
using Klient = EvroTec.Hurt.Core.Klient;

namespace EvroTec.Hurt.Tests.Uslugi
{
    /// <summary>
    /// Usługi strony z kontenera startu (kroki 1-3 na nowej bazie z podanymi wierszami): newsletter, eksport obiektów do CSV,
    /// zamienniki produktów, miasta z TNT (stubs/TNT) i kody pocztowe z pliku CSV.
    /// </summary>
    [Collection("Resolver")]
    public class UslugiTests
    {
        /// <summary>
        /// Runs the seed SQL before ZbudujKonfiguracje, so configuration is built over the seeded
        /// rows. Only configuration is built here, not modules. The caller disposes the returned
        /// object.
        /// </summary>
        private static StartTestowy Baza(string sql)
        {
            var baza = new StartTestowy();
            baza.Wykonaj(sql);
            baza.Start.ZbudujKonfiguracje();
            return baza;
        }

        [Fact]
        public void Newsletter_ZapisAdresuWypisanieKluczemZgodaIKampaniaWyslana()
        {
            // Client 5 starts with newsletter consent. Campaign 3 exists only for the final status
            // check.
            using (var baza = Baza("INSERT INTO Klient (Id, Email, ZgodaNaNewsletter) VALUES (5, 'nowak@example.pl', 1); INSERT INTO NewsletterKampania (Id) VALUES (3);"))
            {
                var newsletter = baza.Start.Kontener.Resolve<NewsletterBLL>();
                // Only AktualnyJezyk is configured (language Id 1). Other members of the fake
                // return FakeItEasy defaults.
                var zadanie = A.Fake<IEvrotecHelper>();
                A.CallTo(() => zadanie.AktualnyJezyk).Returns(new LanguageDto { Id = 1 });
                // Re-reads the flag from the database on every call, so each assert sees the state
                // left by the call before it.
                bool Zgoda() => baza.Dane.PobierzWgSqlSkalar<bool>("SELECT ZgodaNaNewsletter FROM Klient WHERE Id = 5");

                Assert.StartsWith("<h6>Dziękujemy</h6>", newsletter.ZapiszDoNewslettera("a@example.pl", "10.0.0.7", zadanie));
                Assert.StartsWith("<h6>Dziękujemy</h6>", newsletter.ZapiszDoNewslettera("b@example.pl", "10.0.0.8", zadanie));
                // The second sign-up of the same address is refused with a message and is not
                // stored again.
                Assert.Equal("Jesteś już zapisany do newslettera.", newsletter.ZapiszDoNewslettera("a@example.pl", "10.0.0.7", zadanie));
                // An address without '@' is refused.
                Assert.Equal("Zapisanie nie powiodło się", newsletter.ZapiszDoNewslettera("bez-malpy.example.pl", "10.0.0.7", zadanie));
                // Only the two accepted sign-ups are stored, each with its IP, in insertion order.
                // The duplicate and the malformed address left no rows.
                Assert.Equal(new[] { "a@example.pl 10.0.0.7", "b@example.pl 10.0.0.8" },
                    baza.Dane.PobierzWgSql<string>("SELECT Email || ' ' || AdersIp FROM NewsletterZapisani ORDER BY Id"));
                Assert.StartsWith("<h6>Dziękujemy</h6>", newsletter.ZapiszDoNewslettera("c@sklep.info", "10.0.0.9", zadanie));

                // A wrong key gives a Danger message, and the next line shows consent is
                // unchanged.
                Assert.Equal(KomunikatRodzaj.Danger, newsletter.Wypisz("nowak@example.pl", "zly-klucz").Item2.Rodzaj);
                Assert.True(Zgoda());
                string klucz = baza.Start.Kontener.Resolve<IClientProvider>().GetNewsletterResignKey(5, "nowak@example.pl");
                // The key from IClientProvider still works after upper-casing, so the comparison
                // ignores case. Consent is then cleared.
                Assert.Equal(KomunikatRodzaj.Success, newsletter.Wypisz("nowak@example.pl", klucz.ToUpperInvariant()).Item2.Rodzaj);
                Assert.False(Zgoda());
                // The same email with client id 6 gives a different key, so the key depends on the
                // client id as well as the email.
                Assert.NotEqual(klucz, baza.Start.Kontener.Resolve<IClientProvider>().GetNewsletterResignKey(6, "nowak@example.pl"));
                // Zapisz on the loaded client 5 turns consent back on.
                newsletter.Zapisz(baza.Dane.PobierzPojedynczy<Klient>(5L));
                Assert.True(Zgoda());

                // Finishing the send stores status "Wyslane" on campaign 3.
                newsletter.ZakonczWysylanie(3, zadanie);
                Assert.Equal("Wyslane", baza.Dane.PobierzWgSqlSkalar<string>("SELECT Status FROM NewsletterKampania WHERE Id = 3"));
            }
        }

        [Fact]
        public void Eksport_ProduktyIKlienciZKolumnamiWlasnymi()
        {
            // Product 1 has a base unit szt (factor 1) and karton (factor 6). Product 2 has stock
            // 4 in MAG1. The Detal price level has no prices. Kolor has two features. Client 1 has
            // a JSON main address and category 1; client 2 has neither.
            using (var baza = Baza(@"INSERT INTO Produkt (Id, Nazwa, Kod) VALUES (1, 'Wiertarka', 'WR-1'), (2, 'Młot', 'ML-2');
                INSERT INTO Jednostka (Id, Nazwa) VALUES (1, 'szt'), (2, 'karton');
                INSERT INTO ProduktJednostka (ProduktId, JednostkaId, PrzelicznikIlosc, Podstawowa) VALUES (1, 1, 1, 1), (1, 2, 6, 0);
                INSERT INTO Magazyn (Id, Symbol) VALUES (1, 'MAG1'); INSERT INTO ProduktStan (ProduktId, MagazynId, Stan) VALUES (2, 1, 4);
                INSERT INTO PoziomCenowy (Id, Nazwa) VALUES (1, 'Detal');
                INSERT INTO Atrybut (Id, Nazwa) VALUES (1, 'Kolor'); INSERT INTO Cecha (Id, Nazwa, AtrybutId) VALUES (1, 'Czerwony', 1), (2, 'Zielony', 1);
                INSERT INTO KategoriaKlienta (Id, Nazwa, Grupa) VALUES (1, 'Hurt', 'Rodzaj');
                INSERT INTO Klient (Id, Nazwa, Kategorie, AdresGlownyFirmy) VALUES (1, 'Nowak', '[1]', '{Street:Polna,PostalCode:05-500,City:Piaseczno}'), (2, 'Lis', NULL, NULL);"))
            {
                var pliki = Eksportuj(baza.Dane);

                // Each keyed property expands into one column per key, named Prop[key]: units by
                // unit name, features by attribute name, stock by warehouse symbol, prices by
                // level name. Values are quoted and separated by ';'. Czerwony;Zielony share one
                // cell, and id 99, which has no Cecha row, adds nothing. Newlines are normalised
                // so the comparison does not depend on Environment.NewLine.
                Assert.Equal("Id;Jednostki[szt];Jednostki[karton];IdCechPRoduktu[Kolor];IloscLaczna[MAG1];CenyPoziomy[Detal]\r\n"
                    + "\"1\";\"1\";\"6\";\"Czerwony;Zielony\";\"\";\"\"\r\n\"2\";\"\";\"\";\"\";\"4\";\"\"\r\n", pliki[0].Replace(Environment.NewLine, "\r\n"));
                // Adresy always expands to six address parts. Client 2 gets empty cells for every
                // keyed column. The category shows its name under its group.
                Assert.Equal("Nazwa;Kategorie[Rodzaj];Adresy[Street];Adresy[HomeNumber];Adresy[PostalCode];Adresy[City];Adresy[Region];Adresy[Country]\r\n"
                    + "\"Nowak\";\"Hurt\";\"Polna\";\"\";\"05-500\";\"Piaseczno\";\"\";\"\"\r\n\"Lis\";\"\";\"\";\"\";\"\";\"\";\"\";\"\"\r\n", pliki[1].Replace(Environment.NewLine, "\r\n"));
            }
        }

        /// <summary> Statyczna instancja eksportu powstaje dopiero tutaj, gdy resolver wskazuje już kontener tej bazy. </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string[] Eksportuj(IDaneDostep dane)
        {
            var eksport = EksportObiektow.PobierzInstancje;
            // Export delegates are generated once, before both StworzZawartoscPliku calls.
            eksport.WygenerujDelegatyEksportu();
            // Ordering by Id makes row 0 product 1 and row 1 product 2.
            var produkty = dane.Pobierz<ProduktBazowy>().OrderBy(x => x.Id).ToList();
            // Changes only the loaded product 1. Nothing in this method writes it back.
            produkty[0].IdCechPRoduktu.UnionWith(new long[] { 1, 2, 99 });
            return new[]
            {
                eksport.StworzZawartoscPliku(typeof(ProduktBazowy), produkty.Cast<object>().ToList(), Kolumny(typeof(EvroTec.Hurt.Core.ProduktKlienta), "Id", "Jednostki", "IdCechPRoduktu", "IloscLaczna", "CenyPoziomy")),
                eksport.StworzZawartoscPliku(typeof(Klient), dane.Pobierz<Klient>().OrderBy(x => x.Id).Cast<object>().ToList(), Kolumny(typeof(Klient), "Nazwa", "Kategorie", "Adresy"))
            };
        }

        /// <summary>
        /// Keeps the order of the given names. First throws InvalidOperationException if a name is
        /// not a property of typ.
        /// </summary>
        private static PoleObiektu_Opis[] Kolumny(Type typ, params string[] pola) => pola.Select(x => new PoleObiektu_Opis(typ.GetProperties().First(p => p.Name == x))).ToArray();

        [Fact]
        public void Zamienniki_JednoIDwustronne()
        {
            // Links: 1↔2 two-way, 1→3 one-way, 4→1 one-way.
            using (var baza = Baza("INSERT INTO ProduktyZamienniki (ProduktId, ZamiennikId, Dwustronny) VALUES (1, 2, 1), (1, 3, 0), (4, 1, 0);"))
            {
                var zamienniki = baza.Start.Kontener.Resolve<IZamiennikiDostep>();
                // The query product carries only bazoweID, and results are sorted so the asserts
                // do not depend on row order.
                long[] Dla(TypProduktuDoWiswietlania typ, long id) => zamienniki.PobierzZamiennikiDlaProduktu(typ, new ProduktBazowy { bazoweID = id }).OrderBy(x => x).ToArray();

                // 1 and 4 own links, and 2 is listed through its two-way link. 3, reached only
                // one-way, is absent.
                Assert.Equal(new long[] { 1, 2, 4 }, zamienniki.PobierzProduktyZzamiennikami().OrderBy(x => x));
                Assert.Equal(new long[] { 2, 3 }, Dla(TypProduktuDoWiswietlania.Zamiennik, 1));
                // Product 2 sees 1 only through the two-way row. Product 3 (next line) sees
                // nothing, since its link is one-way.
                Assert.Equal(new long[] { 1 }, Dla(TypProduktuDoWiswietlania.Zamiennik, 2));
                Assert.Empty(Dla(TypProduktuDoWiswietlania.Zamiennik, 3));
                // For product 1, ProduktPodstawowy gives only the one-way substitute 3, while
                // WoryginalnyIjegoZamiennik gives only the two-way one, 2. The 4→1 row adds
                // neither.
                Assert.Equal(new long[] { 3 }, Dla(TypProduktuDoWiswietlania.ProduktPodstawowy, 1));
                Assert.Equal(new long[] { 2 }, Dla(TypProduktuDoWiswietlania.WoryginalnyIjegoZamiennik, 1));
            }
        }

        [Fact]
        public void MiastaZTntIKodyPocztoweZPlikuCsv()
        {
            // The value is discarded; only the read of StandIny.TntUrl, before the provider is
            // resolved, has any effect.
            var _ = StandIny.TntUrl;
            using (var baza = Baza($"INSERT INTO Ustawienie (Id, Symbol, Wartosc) VALUES ('1', 'TNTValidatorNazwaUzytkownika', '{StandIny.TntLogin}'), ('2', 'TNTValidatorHaslo', '{StandIny.TntHaslo}');"))
            {
                var miasta = baza.Start.Kontener.Resolve<IZewnetrznyProviderMiast>();
                // Keys come back upper-case, in the asserted order.
                Assert.Equal(new[] { "PIASECZNO", "JOZEFOSLAW" }, miasta.PobierzListeMiast("05-500", "PL").Keys);
                // An unknown postal code gives an empty dictionary, not an exception.
                Assert.Empty(miasta.PobierzListeMiast("99-999", "PL"));

                // The chained assignment sets the path on UstawieniaStartu and keeps it in plik.
                // The file is written before the provider is resolved.
                var plik = baza.Start.Kontener.Resolve<UstawieniaStartu>().PlikKodowPocztowych = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "kody-pocztowe.csv");
                // The PL rows are a range 05000–05999 and a row with KodPocztowyOd 00001 and an
                // empty KodPocztowyDo.
                File.WriteAllText(plik, "SymbolKraju;KodPocztowyOd;KodPocztowyDo\nPL;05000;05999\nPL;00001;\n");
                var kody = baza.Start.Kontener.Resolve<IPostalCodeFromCsvProvider>();
                bool W(string kraj, string kod) => kody.IsPostalCodeInFile(new AddressDto { Country = new CountryDto { Symbol = kraj }, PostalCode = kod });
                Assert.True(W("PL", "05-500"));
                // 00-001 matches the row with the empty upper bound. 31-000 is refused on the next
                // line, so that empty bound is not open-ended.
                Assert.True(W("PL", "00-001"));
                Assert.False(W("PL", "31-000"));
                // DE has no rows, so the same code fails. A non-numeric code also just returns
                // false.
                Assert.False(W("DE", "05-500"));
                Assert.False(W("PL", "brak"));
            }
        }
    }
}
