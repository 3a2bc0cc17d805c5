using System;
using System.IO;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Start;
using ServiceStack.OrmLite;
using Unity;

// Start kieruje Resolver całego procesu na swój kontener, więc testy budujące start nie mogą biec równolegle.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace EvroTec.Hurt.Tests.Start
{
    /// <summary> Start platformy na nowym pliku bazy i nowym katalogu wdrożenia (usuwanych w Dispose). </summary>
    public sealed class StartTestowy : IDisposable
    {
        /// <summary>
        /// Every instance gets its own directory, so files left by earlier runs cannot collide.
        /// </summary>
        private readonly string katalog = Path.Combine(Path.GetTempPath(), "hurt-start-" + Guid.NewGuid().ToString("N"));

        public StartTestowy()
        {
            Directory.CreateDirectory(katalog);
            Start = new StartPlatformy(new UstawieniaStartu
            {
                PlikBazyDanych = Path.Combine(katalog, "EvroTecHurt.db"),
                KatalogWdrozenia = katalog,
                OdstepUruchomienModulow = TimeSpan.FromMilliseconds(1)
            });
            // Only the container and the database update run here; configuration, plugins and
            // modules are left to each test.
            Start.ZbudujKontener();
            Start.AktualizujBaze();
        }

        public StartPlatformy Start { get; }

        public IDaneDostep Dane => Start.Kontener.Resolve<IDaneDostep>();

        public int Wykonaj(string sql, object parametry = null) => Dane.DbORM.ExecuteSql(sql, parametry);

        public void Dispose()
        {
            // Start is disposed before the directory is deleted, so the database file inside is
            // released first.
            Start.Dispose();
            Directory.Delete(katalog, true);
        }
    }
}
