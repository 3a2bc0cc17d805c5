/*
 * Runs platform modules end to end. Each test seeds the database or files, registers one or more
 * module tasks with JSON settings and runs a single day. It then checks the data left behind, the
 * state of an external service and the returned messages, which read as "[Kind] text". In several
 * tests a second, misconfigured task shows that one task's problem becomes a message while the
 * other task still does its work. xUnit creates the class once per test, so each test gets a fresh
 * PlatformaTestowa, released by Dispose, and the Resolver collection keeps these tests from
 * running in parallel with others in that collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using EvroTec.Hurt.Core.BLL.RegulyPunktowe;
using EvroTec.Hurt.Core.ModulyPlatformy;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EvroTec.Hurt.Tests.Moduly
{
    /// <summary> Każdy moduł platformy: zadanie w bazie, jedno dzienne uruchomienie przez ZadaniaDostep, zmiany i komunikaty. </summary>
    [Collection("Resolver")]
    public class ModulyPlatformyTests : IDisposable
    {
        /// <summary>
        /// Supplies the deployment directory, SQL execution and queries, task and rule
        /// registration, and the daily run that each test uses.
        /// </summary>
        private readonly PlatformaTestowa platforma = new PlatformaTestowa();

        public void Dispose() => platforma.Dispose();

        [Fact]
        public void UsunPliki_UsuwaStarePlikiIOproznioneKatalogi()
        {
            // Directory settings such as Pliki/Eksport are resolved relative to the deployment
            // directory.
            string katalog = Path.Combine(platforma.KatalogWdrozenia, "Pliki", "Eksport");
            Directory.CreateDirectory(Path.Combine(katalog, "2020"));
            Directory.CreateDirectory(Path.Combine(katalog, "biezacy"));
            File.WriteAllText(Path.Combine(katalog, "2020", "stary.csv"), "x");
            File.WriteAllText(Path.Combine(katalog, "stary.xml"), "x");
            File.WriteAllText(Path.Combine(katalog, "biezacy", "nowy.csv"), "x");
            // Both older files exceed 30 days (40 and 31) and the file under biezacy is new. So
            // 2020 ends up empty and is removed, while biezacy stays.
            File.SetLastWriteTime(Path.Combine(katalog, "2020", "stary.csv"), DateTime.Now.AddDays(-40));
            File.SetLastWriteTime(Path.Combine(katalog, "stary.xml"), DateTime.Now.AddDays(-31));
            platforma.DodajZadanie(typeof(UsunPlikiStarszeNizPodanaIloscDni), "{Aktywne:True,IloscDniPoKtorychPlikiZostanaUsuniete:30,NazwaKataloguZKtoregoUsunacPliki:Pliki/Eksport}");
            // Points at a missing directory, which gives the Danger message with the full path;
            // the first task still reports its 2 deletions.
            platforma.DodajZadanie(typeof(UsunPlikiStarszeNizPodanaIloscDni), "{Aktywne:True,NazwaKataloguZKtoregoUsunacPliki:Pliki/Brak}");

            var komunikaty = platforma.UruchomDzien();

            Assert.False(Directory.Exists(Path.Combine(katalog, "2020")));
            Assert.False(File.Exists(Path.Combine(katalog, "stary.xml")));
            Assert.True(File.Exists(Path.Combine(katalog, "biezacy", "nowy.csv")));
            Assert.Contains($"[Success] Usunięto:2 plików z katalogu:{katalog}", komunikaty);
            Assert.Contains($"[Danger] Katalog nie istnieje, popraw konfiguracje modułu. Ścieżka:{Path.Combine(platforma.KatalogWdrozenia, "Pliki", "Brak")}", komunikaty);
        }

        [Fact]
        public void UsunZamowienia_UsuwaStareZamowieniaINieuzywaneAdresy()
        {
            // Order 1 is four months old and order 2 one month old. With no month count in the
            // settings, the message shows a cutoff three months back at midnight.
            platforma.Wykonaj("INSERT INTO Zamowienie (Id, DataUtworzenia, AdresId) VALUES (1, @stare, -1), (2, @nowe, -2)",
                new { stare = DateTime.Now.AddMonths(-4), nowe = DateTime.Now.AddMonths(-1) });
            // Addresses -1 and -2 belong to the orders, -3 is unreferenced, -4 was added today and
            // 7 has a positive id.
            platforma.Wykonaj("INSERT INTO Adres (Id, DataDodania) VALUES (-1, @d), (-2, @d), (-3, @d), (-4, @dzis), (7, @d)",
                new { d = DateTime.Now.AddDays(-10), dzis = DateTime.Now });
            platforma.DodajZadanie(typeof(UsunZamowieniaStarszeNizPodanaIloscMiesiecy), "{Aktywne:True,OnlyOneTimeAddress:False}");

            var komunikaty = platforma.UruchomDzien();

            Assert.Equal(new long[] { 2 }, platforma.Pobierz<long>("SELECT Id FROM Zamowienie"));
            // Only -1, left behind by the deleted order, and -3 are removed; -4 stays even though
            // it is unreferenced, and so does 7.
            Assert.Equal(new long[] { -4, -2, 7 }, platforma.Pobierz<long>("SELECT Id FROM Adres ORDER BY Id"));
            Assert.Contains($"[Success] Usuwanie zamówień gdzie data utworzenia < {DateTime.Now.AddMonths(-3).Date}.", komunikaty);
        }

        [Fact]
        public void DeletePoints_UsuwaWpisyStarszeNizPodanaLiczbaMiesiecy()
        {
            platforma.Wykonaj("INSERT INTO PunktyWpisy (KlientId, Punkty, Data) VALUES (1, 50, @stara), (1, 20, @nowa)",
                new { stara = DateTime.Now.AddMonths(-13), nowa = DateTime.Now.AddMonths(-1) });
            // A value of 12 months removes the 13-month-old 50-point entry and keeps the 20.
            platforma.DodajZadanie(typeof(DeletePoints), "{Aktywne:True,MonthsUntilPointsRemoval:12}");
            // Without MonthsUntilPointsRemoval the task reports Danger instead of deleting.
            platforma.DodajZadanie(typeof(DeletePoints), "{Aktywne:True}");

            var komunikaty = platforma.UruchomDzien();

            Assert.Equal(new decimal[] { 20 }, platforma.Pobierz<decimal>("SELECT Punkty FROM PunktyWpisy"));
            Assert.Contains($"[Success] Udało się usunąć wpisy punktowe starsze niż: {DateTime.Now.Date.AddMonths(-12)}", komunikaty);
            Assert.Contains("[Danger] Brak ustawienia daty od której usuwać punkty.", komunikaty);
        }

        [Fact]
        public void RemoveInvalidCouponAndCodes_UsuwaKodyUzyteLubPoTerminieIPusteKuponyPoTerminie()
        {
            // The coupons ended 20 days ago, end in 30 days, have no end, and ended 5 days ago.
            // With ExpiredDays 10, only coupon 1 is past the grace period.
            platforma.Wykonaj("INSERT INTO Coupon (Id, EndDate) VALUES (1, @dawno), (2, @przyszlosc), (3, NULL), (4, @niedawno)",
                new { dawno = DateTime.Now.AddDays(-20), przyszlosc = DateTime.Now.AddDays(30), niedawno = DateTime.Now.AddDays(-5) });
            // The codes cover each removal case: a long-expired parent coupon, one-time use
            // already used, and a code past its own end date. The used multi-use code and the
            // plain valid code should survive.
            platforma.Wykonaj(@"INSERT INTO CouponCode (Code, CouponId, EndDate, OneTimeUse, IsUsed) VALUES
                ('PO-TERMINIE-KUPONU', 1, NULL, 0, 0), ('JEDNORAZOWY-UZYTY', 2, NULL, 1, 1), ('WIELORAZOWY-UZYTY', 2, NULL, 0, 1),
                ('WLASNY-TERMIN', 3, @dawno, 0, 0), ('WAZNY', 3, NULL, 1, 0)", new { dawno = DateTime.Now.AddDays(-20) });
            platforma.DodajZadanie(typeof(RemoveInvalidCouponAndCodes), "{Aktywne:True,ExpiredDays:10}");

            var komunikaty = platforma.UruchomDzien();

            // Of the used codes only the one-time one is removed, so a multi-use code may be used
            // again.
            Assert.Equal(new[] { "WAZNY", "WIELORAZOWY-UZYTY" }, platforma.Pobierz<string>("SELECT Code FROM CouponCode ORDER BY Code"));
            // Coupon 1 is removed once it is past the grace period and left without codes. Coupon
            // 4 has no codes but ended only 5 days ago, so it stays.
            Assert.Equal(new long[] { 2, 3, 4 }, platforma.Pobierz<long>("SELECT Id FROM Coupon ORDER BY Id"));
            Assert.Equal(2, komunikaty.Count);
        }

        [Fact]
        public void ArchiwizujFormularze_ArchiwizujeZamknieteNiezmienianeOdPodanejLiczbyDni()
        {
            // Only status 2 closes a form, so forms in status 1 are never archived.
            platforma.Wykonaj("INSERT INTO StatusFormularza (Id, Nazwa, ZamykaFormularz) VALUES (1, 'Nowy', 0), (2, 'Zamknięty', 1)");
            // Form 1 qualifies. Form 2 was updated 3 days ago, inside the 7 days. Form 3 is not
            // closed. Form 4 qualifies under template 6. Form 5 is already archived.
            platforma.Wykonaj(@"INSERT INTO FormularzWypelniony (Id, FormularzId, AutorId, Status, DataDodania, DataAktualizacji, Archiwalny) VALUES
                (1, 5, 9, 2, @d, @d, 0), (2, 5, 9, 2, @d, @niedawno, 0), (3, 5, 9, 1, @d, @d, 0), (4, 6, 9, 2, @d, @d, 0), (5, 6, 9, 2, @d, @d, 1)",
                new { d = DateTime.Now.AddDays(-30), niedawno = DateTime.Now.AddDays(-3) });
            platforma.DodajZadanie(typeof(ArchiwizujFormularzeWypelnione), "{Aktywne:True,ArchiveDays:7}");

            var komunikaty = platforma.UruchomDzien();

            Assert.Equal(new long[] { 1, 4, 5 }, platforma.Pobierz<long>("SELECT Id FROM FormularzWypelniony WHERE Archiwalny = 1 ORDER BY Id"));
            // One message per template lists the ids archived in this run, so form 5 is not
            // counted.
            Assert.Equal(new[]
            {
                "[Tekst] Zarchiwizowano 1 wypełnionych szablonów formularza o ID 5: 1)",
                "[Tekst] Zarchiwizowano 1 wypełnionych szablonów formularza o ID 6: 4)"
            }, komunikaty);
        }

        [Fact]
        public void MailsAutomationSend_BezSzablonowZWlasnaWysylkaNieWysylaNic()
        {
            // With nothing seeded, the run reports 0 notifications fetched and nothing more.
            platforma.DodajZadanie(typeof(MailsAutomationSend), "{Aktywne:True}");

            var komunikaty = platforma.UruchomDzien();

            Assert.Equal(new[] { "[Tekst] Pobrano: 0 powiadomień do wysłania:" }, komunikaty);
        }

        [Fact]
        public void SendProductStateToOrbea_WysylaStanyAktywnychProduktowZEanICecha()
        {
            // Product 3 has no barcode, 4 has the other characteristic and 5 is not visible, so
            // none of them may be sent; products 1, 2 and 6 are sent.
            platforma.Wykonaj(@"INSERT INTO Produkt (Id, Kod, KodKreskowy, Widoczny) VALUES (1, 'R-01', '5901', 1), (2, 'R-02', '5902', 1),
                (3, 'R-03', NULL, 1), (4, 'R-04', '5904', 1), (5, 'R-05', '5905', 0), (6, 'R-06', '5906', 1)");
            platforma.Wykonaj("INSERT INTO Cecha (Id, Nazwa) VALUES (7, 'Orbea'), (8, 'Inna marka')");
            platforma.Wykonaj("INSERT INTO Magazyn (Id, Symbol, Nazwa) VALUES (1, 'MAG1', 'Główny'), (2, 'MAG2', 'Zewnętrzny')");
            platforma.Wykonaj("INSERT INTO ProduktCecha (ProduktId, CechaId) VALUES (1, 7), (2, 7), (3, 7), (4, 8), (5, 7), (6, 7)");
            // Only warehouse 1 counts for the first task. Product 1 sends 5, not 5 + 3, and
            // product 6, stocked only in warehouse 2, sends 0.
            platforma.Wykonaj("INSERT INTO ProduktStan (ProduktId, MagazynId, Stan) VALUES (1, 1, 5), (1, 2, 3), (2, 1, 1), (6, 2, 4)");
            var orbea = StandIny.OrbeaUrl;
            platforma.DodajZadanie(typeof(SendProductStateToOrbea), $"{{Aktywne:True,Login:{StandIny.OrbeaLogin},Password:{StandIny.OrbeaHaslo},CharacteristicId:7,WarehousesIds:[1]}}");
            // Wrong password: the service's authentication failure text comes back as a message,
            // and none of this task's lines are stored, otherwise product 6 would show 4.
            platforma.DodajZadanie(typeof(SendProductStateToOrbea), $"{{Aktywne:True,Login:{StandIny.OrbeaLogin},Password:zle,CharacteristicId:7,WarehousesIds:[2]}}");

            var komunikaty = platforma.UruchomDzien();

            // Reads back what the service stored; the barcode is the seller's item id and the
            // product code is the buyer's.
            var linie = XDocument.Parse(new WebClient().DownloadString(new Uri(orbea, "stock"))).Root.Elements("Line")
                .Select(x => $"{x.Element("SellersItemID").Value} {x.Element("BuyersItemID").Value} {x.Element("Quantity").Value} {x.Element("Availability").Value}");
            // Quantities 5, 1 and 0 map to Available, LimitedAvailable and NotAvailable.
            Assert.Equal(new[] { "5901 R-01 5 Available", "5902 R-02 1 LimitedAvailable", "5906 R-06 0 NotAvailable" }, linie);
            Assert.Contains("<vct:StatusMessage>3 stock lines received, 3 stored</vct:StatusMessage>", komunikaty);
            Assert.Contains($"<vct:StatusMessage>Authentication failed for BuyersID {StandIny.OrbeaLogin}</vct:StatusMessage>", komunikaty);
        }

        [Fact]
        public void WyslijFormularzeDoAutovalid_WysylaZgloszeniaIZdejmujePunkty()
        {
            platforma.Wykonaj("INSERT INTO Formularz (Id, Nazwa, Aktywny) VALUES (5, 'Identyfikacja szyby', 1), (6, 'Stary', 0)");
            // Fields 51 to 53 hold the VIN, the glass position and the glass description, matching
            // the PoleVinId, PolePozycjiSzybyId and PoleDokladnegoOpisuSzybyId settings.
            platforma.Wykonaj("INSERT INTO FormularzPole (Id, FormularzId, Opis, Typ) VALUES (51, 5, 'VIN', 'PoleTekstowe'), (52, 5, 'Pozycja szyby', 'PoleTekstowe'), (53, 5, 'Opis szyby', 'PoleTekstowe')");
            platforma.Wykonaj("INSERT INTO StatusFormularza (Id, Nazwa) VALUES (1, 'Nowy'), (2, 'Wysłany'), (3, 'Odpowiedź'), (4, 'Brak punktów')");
            platforma.Wykonaj("INSERT INTO KategoriaKlienta (Id, Nazwa) VALUES (3, 'Partner')");
            // Client 20 has 30 points and 21 has none. Client 22 is in category 3, which the
            // settings exempt from points. Client 10 is the employee named by PracownikId.
            platforma.Wykonaj(@"INSERT INTO Klient (Id, Nazwa, Email, Kategorie, Role) VALUES (10, 'Serwis', 'serwis@hurt.example', NULL, '[Pracownik]'),
                (20, 'Auto-Szyby', 'a@example.pl', '[1]', NULL), (21, 'Bez punktów', 'b@example.pl', NULL, NULL), (22, 'Partner', 'c@example.pl', '[3]', NULL)");
            platforma.Wykonaj("INSERT INTO PunktyWpisy (KlientId, Punkty, Data) VALUES (20, 30, @d)", new { d = DateTime.Now });
            // Forms 101 to 103 are in the input status 1; 104 is already in status 2 and must be
            // skipped.
            platforma.Wykonaj(@"INSERT INTO FormularzWypelniony (Id, FormularzId, AutorId, Status, DataDodania, DataAktualizacji) VALUES
                (101, 5, 20, 1, @d, @d), (102, 5, 21, 1, @d, @d), (103, 5, 22, 1, @d, @d), (104, 5, 20, 2, @d, @d)", new { d = DateTime.Now });
            foreach (var formularz in new[] { 101, 102, 103, 104 })
            {
                platforma.Wykonaj("INSERT INTO FormularzWypelnionyPole (FormularzWypelnionyId, FormularzPoleId, Wartosc) VALUES (@f, 51, @vin), (@f, 52, 'Front'), (@f, 53, 'Przednia z czujnikiem')",
                    new { f = formularz, vin = "VIN" + formularz });
            }
            var freshdesk = StandIny.FreshdeskUrl;
            string ustawienia = $"StatusWejsciowyId:1,StatusPoWysylceId:2,StatusOdpowiedziId:3,StatusBrakPunktowId:4,KosztPunktow:10,KategorieZwolnioneZPunktow:[3],PracownikId:10,ApiKey:{StandIny.FreshdeskKlucz},AutovalidEmail:integracja@autovalid.example";
            platforma.DodajZadanie(typeof(WyslijFormularzeDoAutovalid), "{Aktywne:True,FormularzId:5,PoleVinId:51,PolePozycjiSzybyId:52,PoleDokladnegoOpisuSzybyId:53," + ustawienia + "}");
            platforma.DodajZadanie(typeof(WyslijFormularzeDoAutovalid), "{Aktywne:True,FormularzId:6,PoleVinId:51,PolePozycjiSzybyId:52,PoleDokladnegoOpisuSzybyId:53," + ustawienia + "}");

            var komunikaty = platforma.UruchomDzien();

            var klient = new WebClient();
            // The ticket service takes HTTP Basic authentication with the API key as the user name
            // and X as the password.
            klient.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(StandIny.FreshdeskKlucz + ":X"));
            var zgloszenia = JArray.Parse(klient.DownloadString(new Uri(freshdesk, "/api/v2/tickets")));
            // Tickets exist only for forms 101 and 103. The description is the glass description
            // and the email is the configured address.
            Assert.Equal(new[] { "VIN101 Front Przednia z czujnikiem integracja@autovalid.example", "VIN103 Front Przednia z czujnikiem integracja@autovalid.example" },
                zgloszenia.Select(x => $"{x["custom_fields"]["vin"]} {x["custom_fields"]["car_glass"]} {x["description"]} {x["email"]}"));
            // Forms 101 and 103 move to the after-send status 2, form 102 moves to the no-points
            // status 4, and 104 stays at 2.
            Assert.Equal(new long[] { 2, 4, 2, 2 }, platforma.Pobierz<long>("SELECT Status FROM FormularzWypelniony ORDER BY Id"));
            // Each ticket id is stored back on its form under a form field whose description the
            // query matches; no such field was seeded, so the run must create it.
            Assert.Equal(new[] { "101 " + zgloszenia[0]["id"], "103 " + zgloszenia[1]["id"] }, platforma.Pobierz<string>(
                "SELECT fwp.FormularzWypelnionyId || ' ' || fwp.Wartosc FROM FormularzWypelnionyPole fwp JOIN FormularzPole fp ON fp.Id = fwp.FormularzPoleId WHERE fp.Opis = 'AutovalidToken' ORDER BY 1"));
            // Only client 20 is charged the 10-point cost; client 22 is exempt, and form 102 is
            // never sent.
            Assert.Equal(new[] { "20 30", "20 -10" }, platforma.Pobierz<string>("SELECT KlientId || ' ' || Punkty FROM PunktyWpisy ORDER BY Id"));
            Assert.Contains($"[Tekst] Formularz 101: wysłano do Autovalid (ticketId={zgloszenia[0]["id"]})", komunikaty);
            // Client 21 has a balance of 0, below the cost of 10, so the form is held back.
            Assert.Contains("[Tekst] Formularz 102: brak punktów (saldo: 0)", komunikaty);
            // Template 6 is inactive, so its task only warns.
            Assert.Contains("[Ostrzezenie] Nie udalo się znaleść aktywnego formularza o id: 6", komunikaty);
        }

        [Fact]
        public void PrzeliczPunktyWgRegul_NaliczaPunktyWybranymDokumentomWgRegul()
        {
            // PoleLiczba1 is the field that the points rule reads: 2.5 for product 1 and 0.5 for
            // product 2, per base unit.
            platforma.Wykonaj("INSERT INTO Produkt (Id, Kod, PoleLiczba1) VALUES (1, 'P1', 2.5), (2, 'P2', 0.5)");
            // Unit 2 of product 1 equals 12 base units.
            platforma.Wykonaj("INSERT INTO ProduktJednostka (ProduktId, JednostkaId, PrzelicznikIlosc, Podstawowa) VALUES (1, 1, 1, 1), (1, 2, 12, 0), (2, 1, 1, 1)");
            var dawno = DateTime.Now.AddDays(-20);
            // Document 1 is a platform order and document 2 a paid invoice. Document 3 is unpaid,
            // 4 has no platform order id and 5 was created just now. Document 6 was added 20 days
            // ago but created a year ago, before the six-month start date.
            platforma.Wykonaj(@"INSERT INTO HistoriaDokumentu (Id, KlientId, Rodzaj, NazwaDokumentu, IdZamowieniaZPlatformy, DataDodania, DataUtworzenia, WalutaId, Zaplacono) VALUES
                (1, 20, 'Zamowienie', 'ZAM/1', 5, @dawno, @dawno, 1, 0), (2, 20, 'Faktura', 'FV/2', NULL, @dawno, @dawno, 1, 1),
                (3, 20, 'Faktura', 'FV/3', NULL, @dawno, @dawno, 1, 0), (4, 20, 'Zamowienie', 'ZAM/4', NULL, @dawno, @dawno, 1, 0),
                (5, 20, 'Zamowienie', 'ZAM/5', 6, @teraz, @teraz, 1, 0), (6, 20, 'Faktura', 'FV/6', NULL, @dawno, @rokTemu, 1, 1)",
                new { dawno, teraz = DateTime.Now, rokTemu = DateTime.Now.AddYears(-1) });
            platforma.Wykonaj(@"INSERT INTO HistoriaDokumentuProdukt (DokumentId, ProduktId, ProduktIdBazowy, Ilosc, JednostkaMiary) VALUES
                (1, 1, 1, 2, 2), (1, 2, 2, 3, 1), (2, 1, 1, 1, 1), (3, 1, 1, 1, 1), (4, 1, 1, 1, 1), (5, 1, 1, 1, 1), (6, 1, 1, 1, 1)");
            // Document 1 has a manual 7-point entry, which must survive, and document 2 has an
            // automatic 99-point entry, which must be replaced.
            platforma.Wykonaj("INSERT INTO PunktyWpisy (KlientId, Punkty, Data, DokumentId, DodanyRecznie) VALUES (20, 7, @dawno, 1, 1), (20, 99, @dawno, 2, 0)", new { dawno });
            platforma.DodajRegulePunktowa(typeof(PointsFromProductField), "{Aktywne:True,ProductField:PoleLiczba1}");
            platforma.DodajRegulePunktowa(typeof(RoundingPointsRule), "{Aktywne:True,RoundType:ZaokraglanieWDol,Precision:0}");
            // Counts only platform orders and paid invoices created within the last six months.
            // Document 5, created now, is expected to be left out, while documents created 20 days
            // ago are counted.
            platforma.DodajZadanie(typeof(PrzeliczPunktyWgRegul), $"{{Aktywne:True,OdCzegoLiczycPunkty:[TylkoZamowieniaB2B,FakturyZaplacone],OdJakiejDatyLiczycPunkty:{DateTime.Now.AddMonths(-6):yyyy-MM-dd},PoJakimCzasieLiczycPunktyDlaDokumentu:336}}");

            var komunikaty = platforma.UruchomDzien();

            // Document 1: 2 × 12 = 24 base units × 2.5 = 60, plus 3 × 0.5 = 1.5, gives 61.5,
            // rounded down to 61. Document 2: 1 × 2.5 is rounded down to 2, which replaces the 99.
            Assert.Equal(new[] { "1 7 True", "1 61 False", "2 2 False" }, platforma.Pobierz<string>(
                "SELECT DokumentId || ' ' || CAST(Punkty AS INT) || ' ' || CASE DodanyRecznie WHEN 1 THEN 'True' ELSE 'False' END FROM PunktyWpisy ORDER BY DokumentId, DodanyRecznie DESC"));
            // The total 63 = 61 + 2 confirms that rounding happens per document before summing,
            // which the CAST in the query above could not show on its own.
            Assert.Contains("[Success] Przeliczono punkty 2 dokumentów (TylkoZamowieniaB2B, FakturyZaplacone): 2 z punktami, razem 63 pkt.", komunikaty);
        }
    }
}
