/*
 * Runs the platform start sequence on a fresh database end to end: schema update, configuration,
 * modules built from Zadanie rows, and one background run of the daily modules. DodajZadanie
 * writes the module rows with raw SQL before ZbudujModuly so the build sees them. The test then
 * polls the database until the enabled module records the end of its run.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using EvroTec.Hurt.Core.BLL.RegulyKoszyka.KlasyBazowe;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using EvroTec.Hurt.Core.ModulyPlatformy;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Start;
using Unity;
using Xunit;

namespace EvroTec.Hurt.Tests.Start
{
    /// <summary>
    /// Sharing the Resolver collection with ModulyZZadanTests makes xUnit run these classes one
    /// after the other.
    /// </summary>
    [Collection("Resolver")]
    public class StartTests
    {
        private static long DodajZadanie(StartTestowy baza, Type typModulu, string parametry)
        {
            // TypWlasciwy is stored as the type's full name and assembly name wrapped in double
            // quotes.
            baza.Wykonaj("INSERT INTO Zadanie (TypZadania, TypWlasciwy, ParametryDynamiczne) VALUES ('ModulPlatformy', @typ, @parametry)",
                new { typ = $"\"{typModulu.FullName}, {typModulu.Assembly.GetName().Name}\"", parametry });
            // MAX(Id) picks the row just inserted, provided nothing else writes to Zadanie in
            // between.
            return baza.Dane.PobierzWgSqlSkalar<long>("SELECT MAX(Id) FROM Zadanie");
        }

        [Fact]
        public void Start_NowaBaza_KonfiguracjaModulyZZadanIUruchomienieModulowDziennych()
        {
            using (var baza = new StartTestowy())
            {
                // Krok 2 na nowym pliku: schemat, a skrypty C# tylko nowsze niż historyczne (baza ma już aktualne tabele).
                Assert.Equal(StartPlatformy.WersjaOstatniegoSkryptuHistorycznego, baza.Dane.PobierzWgSqlSkalar<int>($"SELECT Wartosc FROM ParametryBazy WHERE Id = {(int)ParametryBazy.WersjaCsharp}"));
                Assert.True(baza.Dane.PobierzWgSqlSkalar<int>($"SELECT Wartosc FROM ParametryBazy WHERE Id = {(int)ParametryBazy.Wersja}") >= 80);

                long zamowienia = DodajZadanie(baza, typeof(UsunZamowieniaStarszeNizPodanaIloscMiesiecy), "{Aktywne:True,IloscMiesiecyPoKtorychZamowieniaZostanaUsuniete:1}");
                long pliki = DodajZadanie(baza, typeof(UsunPlikiStarszeNizPodanaIloscDni), "{Aktywne:True,IloscDniPoKtorychPlikiZostanaUsuniete:30}");
                // Order 1 is two months old and falls past the one-month limit of the first
                // module. Order 2 is new and must survive.
                baza.Wykonaj("INSERT INTO Zamowienie (Id, DataUtworzenia) VALUES (1, @stare), (2, @nowe)", new { stare = DateTime.Now.AddMonths(-2), nowe = DateTime.Now });

                // The start steps run in this order: configuration, then plugins, then modules
                // built from the Zadanie rows.
                baza.Start.ZbudujKonfiguracje();
                baza.Start.ZaladujWtyczki();
                baza.Start.ZbudujModuly();

                var konfiguracja = baza.Start.Kontener.Resolve<IConfigBLL>();
                Assert.Equal("pl", konfiguracja.JezykiWSystemie[konfiguracja.JezykIDDomyslny].Symbol);
                Assert.Equal("PLN", baza.Dane.PobierzWgSqlSkalar<string>($"SELECT WalutaErp FROM Waluta WHERE Id = {konfiguracja.WalutaIDDomyslna}"));

                // Only the orders module is still active. The files module was switched off during
                // the start steps above, and the checks below read its blocking reason.
                var modul = Assert.IsType<UsunZamowieniaStarszeNizPodanaIloscMiesiecy>(baza.Start.Kontener.Resolve<IZadaniaDostep>().PobierzAktywneModuly<ModulPlatformy>().Single());
                Assert.Equal(zamowienia, modul.Id);
                Assert.Equal(1, modul.IloscMiesiecyPoKtorychZamowieniaZostanaUsuniete);

                var wylaczone = baza.Dane.PobierzPojedynczy<Zadanie>(pliki);
                Assert.False(wylaczone.Aktywne);
                Assert.Equal(pliki, wylaczone.PowodBlokady.Single().modulId);
                Assert.Equal(new[] { pliki }, wylaczone.PowodBlokady.Single().powodDezaktywacji);

                // Krok 6: zatrzymanie już ustawione - jedno uruchomienie modułów w tle.
                baza.Start.UruchamiajModulyPlatformy(new ManualResetEvent(true));
                var czas = Stopwatch.StartNew();
                // Polls every 50 ms for up to 20 seconds until the run records its end time, so
                // the assertions below do not race the background thread.
                while (baza.Dane.PobierzPojedynczy<Zadanie>(zamowienia).OstatnieUruchomienieKoniec == null && czas.Elapsed < TimeSpan.FromSeconds(20))
                {
                    Thread.Sleep(50);
                }

                Assert.Equal(new long[] { 2 }, baza.Dane.PobierzWgSql<long>("SELECT Id FROM Zamowienie"));
                // OstatnieUruchomienieStart is still null, so the switched-off files module did
                // not run.
                Assert.Null(baza.Dane.PobierzPojedynczy<Zadanie>(pliki).OstatnieUruchomienieStart);
            }
        }
    }
}
