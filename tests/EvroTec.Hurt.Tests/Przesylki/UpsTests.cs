using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using EvroTec.Przesylki;
using UpsRate;
using Xunit;

namespace EvroTec.Hurt.Tests.Przesylki
{
    // Starts the UPS Rate stand-in on a free port of 127.0.0.1 and points Ups's setting RateWSSample_RateWebReference_RateService
    // at it. Mono's settings provider reads only the config file of the entry program, which the test host doesn't have,
    // so the address goes into the settings object itself.
    public class UpsRateStandIn : IDisposable
    {
        /// <summary>
        /// Server fed with the tariff below; disposed with the fixture after the last test of
        /// UpsTests.
        /// </summary>
        private readonly SerwerUpsRate serwer;

        public UpsRateStandIn()
        {
            var tcp = new TcpListener(IPAddress.Loopback, 0);
            tcp.Start();
            var adres = "http://127.0.0.1:" + ((IPEndPoint)tcp.LocalEndpoint).Port + "/";
            tcp.Stop();
            // The tariff goes through a temporary file because Taryfa.Wczytaj takes a path. The
            // file is deleted once the loaded tariff is handed to the server.
            var plik = Path.GetTempFileName();
            File.WriteAllLines(plik, new[] { "Waluta=EUR", "Usluga.11=10;1", "Ubezpieczenie=1", "Pobranie=2", "PobranieMin=5", "RabatNegocjowany=10", "MaxWagaPaczki=70" });
            serwer = new SerwerUpsRate(adres, Taryfa.Wczytaj(plik));
            File.Delete(plik);
            var ustawienia = (SettingsBase)typeof(Ups).Assembly.GetType("EvroTec.Przesylki.Properties.Settings").GetProperty("Default").GetValue(null);
            ustawienia["RateWSSample_RateWebReference_RateService"] = adres + "webservices/Rate";
        }

        public void Dispose() => serwer.Dispose();
    }

    // Tariff above: 10 EUR a package + 1 EUR a kg, insurance 1% of the declared value, COD 2% (at least 5), negotiated 10% off.
    public class UpsTests : IClassFixture<UpsRateStandIn>
    {
        /// <summary>
        /// Shipment between two Polish addresses declared at 1000 PLN. Service code 11 matches the
        /// tariff's Usluga.11 line. A maxWaga of 0 leaves the package whole, as the 15 for 5 kg
        /// below shows.
        /// </summary>
        private static Ups Przesylka(decimal waga, decimal maxWaga, bool specjalne = false, bool ubezpieczenie = false, bool pobranie = false)
        {
            var ups = new Ups("login", "haslo", "licencja", specjalne);
            ups.UstawParametryNadawcy("PL", "Kraków", "30-001", "Długa 12", "A1B2C3");
            ups.UstawParametryAdresata("PL", "Łódź", "90-002", "Piotrkowska 100");
            ups.UstawParametryPaczki(1000m, "PLN", waga, 20m, 10m, maxWaga, "11", ubezpieczenie, pobranie);
            return ups;
        }

        /// <summary>
        /// 12 kg fits one package under the limit of 30: 10 + 12 = 22 EUR. With specjalne, the
        /// negotiated 10% comes off: 22 × 0.9 = 19.80.
        /// </summary>
        [Theory]
        [InlineData(false, 22.00)]
        [InlineData(true, 19.80)]
        public void KosztPaczkiZUslugiUps_StawkaNegocjowanaDlaSpecjalnych(bool specjalne, decimal oczekiwany)
        {
            string waluta;
            // The currency comes back through the out parameter from the tariff, not from the PLN
            // declared on the package.
            Assert.Equal(oczekiwany, Przesylka(12m, 30m, specjalne).PobierzKosztDostawy(out waluta));
            Assert.Equal("EUR", waluta);
        }

        [Fact]
        public void PaczkaCiezszaOdMaxWagiDzielonaNaKilka()
        {
            // 50 kg at most 20 a package: 20 + 20 + 10, three package charges
            Assert.Equal(80m, Przesylka(50m, 20m).PobierzKosztDostawy());
        }

        [Fact]
        public void UbezpieczenieIPobraniePodniesioneONarzuty()
        {
            // 5 kg: 15; insured 1000 * 1.20 = 1200 -> 12; COD 1000 * 1.10 = 1100 -> 22
            var ups = Przesylka(5m, 0m, ubezpieczenie: true, pobranie: true);
            Assert.Equal(49m, ups.PobierzKosztDostawy());

            // the same shipment asked again without COD
            ups.UstawParametryPaczki(1000m, "PLN", 5m, 20m, 10m, 0m, "11", true, false);
            // The same Ups object re-set without COD gives 15 + 12 = 27, so the earlier COD charge
            // is not carried over.
            Assert.Equal(27m, ups.PobierzKosztDostawy());
        }

        [Fact]
        public void BladUpsZaCiezkiejPaczkiPodajeMaksymalnaWage()
        {
            // 80 kg with maxWaga 0 stays one package and exceeds the tariff's 70 kg, so the call
            // throws and the message quotes that limit.
            var ex = Assert.Throws<Exception>(() => Przesylka(80m, 0m).PobierzKosztDostawy());
            Assert.StartsWith("Przekroszona maksymalna waga paczki. Dopuszczalna maksymalna waga dla paczki to: 70 kg.", ex.Message);
        }

        [Theory]
        [InlineData("nadawca", "Brak danych Nadawcy")]
        [InlineData("adresat", "Brak danych Adresata")]
        [InlineData("paczka", "Brak danych Paczki")]
        public void BrakDanychRzucaWyjatek(string brak, string komunikat)
        {
            // Each case leaves out one of the three setters. The missing data is reported only by
            // PobierzKosztDostawy, since the constructor and the other setters succeed.
            var ups = new Ups("login", "haslo", "licencja", false);
            if (brak != "nadawca")
            {
                ups.UstawParametryNadawcy("PL", "Kraków", "30-001", "Długa 12", "A1B2C3");
            }
            if (brak != "adresat")
            {
                ups.UstawParametryAdresata("PL", "Łódź", "90-002", "Piotrkowska 100");
            }
            if (brak != "paczka")
            {
                ups.UstawParametryPaczki(1000m, "PLN", 5m, 0m, 0m, 0m, "11", false, false);
            }
            Assert.StartsWith(komunikat, Assert.Throws<Exception>(() => ups.PobierzKosztDostawy()).Message);
        }
    }
}
