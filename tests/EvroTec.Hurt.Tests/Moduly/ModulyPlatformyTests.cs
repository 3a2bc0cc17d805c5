using System;
using System.IO;
using EvroTec.Hurt.Core.ModulyPlatformy;
using Xunit;

namespace EvroTec.Hurt.Tests.Moduly
{
    /// <summary> Każdy moduł platformy: zadanie w bazie, jedno dzienne uruchomienie przez ZadaniaDostep, zmiany i komunikaty. </summary>
    [Collection("Resolver")]
    public class ModulyPlatformyTests : IDisposable
    {
        private readonly PlatformaTestowa platforma = new PlatformaTestowa();

        public void Dispose() => platforma.Dispose();

        [Fact]
        public void UsunPliki_UsuwaStarePlikiIOproznioneKatalogi()
        {
            string katalog = Path.Combine(platforma.KatalogWdrozenia, "Pliki", "Eksport");
            Directory.CreateDirectory(Path.Combine(katalog, "2020"));
            Directory.CreateDirectory(Path.Combine(katalog, "biezacy"));
            File.WriteAllText(Path.Combine(katalog, "2020", "stary.csv"), "x");
            File.WriteAllText(Path.Combine(katalog, "stary.xml"), "x");
            File.WriteAllText(Path.Combine(katalog, "biezacy", "nowy.csv"), "x");
            File.SetLastWriteTime(Path.Combine(katalog, "2020", "stary.csv"), DateTime.Now.AddDays(-40));
            File.SetLastWriteTime(Path.Combine(katalog, "stary.xml"), DateTime.Now.AddDays(-31));
            platforma.DodajZadanie(typeof(UsunPlikiStarszeNizPodanaIloscDni), "{Aktywne:True,IloscDniPoKtorychPlikiZostanaUsuniete:30,NazwaKataloguZKtoregoUsunacPliki:Pliki/Eksport}");
            platforma.DodajZadanie(typeof(UsunPlikiStarszeNizPodanaIloscDni), "{Aktywne:True,NazwaKataloguZKtoregoUsunacPliki:Pliki/Brak}");

            var komunikaty = platforma.UruchomDzien();

            Assert.False(Directory.Exists(Path.Combine(katalog, "2020")));
            Assert.False(File.Exists(Path.Combine(katalog, "stary.xml")));
            Assert.True(File.Exists(Path.Combine(katalog, "biezacy", "nowy.csv")));
            Assert.Contains($"[Success] Usunięto:2 plików z katalogu:{katalog}", komunikaty);
            Assert.Contains($"[Danger] Katalog nie istnieje, popraw konfiguracje modułu. Ścieżka:{Path.Combine(platforma.KatalogWdrozenia, "Pliki", "Brak")}", komunikaty);
        }
    }
}
