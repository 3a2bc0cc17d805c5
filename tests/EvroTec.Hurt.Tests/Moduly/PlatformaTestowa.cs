using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Tests.Start;
using log4net;
using log4net.Appender;
using log4net.Config;
using Unity;

namespace EvroTec.Hurt.Tests.Moduly
{
    /// <summary>
    /// Start platformy (kroki 1-3) na nowej bazie i katalogu wdrożenia; zadania dodawane wierszami tabeli Zadanie (jak w README),
    /// potem dzienne uruchomienie modułów przez ZadaniaDostep. Log ZadaniaDostep trafia do pamięci.
    /// </summary>
    public sealed class PlatformaTestowa : IDisposable
    {
        private readonly MemoryAppender log = new MemoryAppender();

        public PlatformaTestowa()
        {
            // The configuration is built first, and the logger below is registered into its
            // container.
            Baza.Start.ZbudujKonfiguracje();
            // A unique repository per instance keeps one test's log events out of another test's
            // appender.
            string repozytorium = "moduly-" + Guid.NewGuid().ToString("N");
            BasicConfigurator.Configure(LogManager.CreateRepository(repozytorium), log);
            // Modules resolving this logger write into the in-memory appender that UruchomDzien
            // reads.
            Baza.Start.Kontener.RegisterInstance(LogManager.GetLogger(repozytorium, "EvroTec.Hurt"));
        }

        public StartTestowy Baza { get; } = new StartTestowy();

        public string KatalogWdrozenia => Baza.Start.Kontener.Resolve<EvroTec.Hurt.Start.UstawieniaStartu>().KatalogWdrozenia;

        public int Wykonaj(string sql, object parametry = null) => Baza.Wykonaj(sql, parametry);

        public List<T> Pobierz<T>(string sql, object parametry = null) => Baza.Dane.PobierzWgSql<T>(sql, parametry);

        /// <summary> Wiersz zadania modułu platformy; parametry to tekst JSV słownika pól modułu, jak w README. </summary>
        public void DodajZadanie(Type modul, string parametry)
        {
            // TypWlasciwy holds "Namespace.Type, Assembly" without a version.
            Wykonaj("INSERT INTO Zadanie (TypZadania, TypWlasciwy, Nazwa, ParametryDynamiczne) VALUES ('ModulPlatformy', @typ, @nazwa, @parametry)",
                new { typ = modul.FullName + ", " + modul.Assembly.GetName().Name, nazwa = modul.Name, parametry });
        }

        /// <summary> Wiersz zadania reguły punktowej (parentId = null) albo warunku reguły; zwraca Id zadania. </summary>
        public long DodajRegulePunktowa(Type typ, string parametry, long? parentId = null)
        {
            Wykonaj("INSERT INTO Zadanie (TypZadania, TypWlasciwy, ParentId, Nazwa, ParametryDynamiczne) VALUES (@rodzaj, @typ, @parentId, @nazwa, @parametry)",
                new { rodzaj = parentId == null ? "RegulaPunktowa" : "WarunekRegulyPunktowej", typ = typ.FullName + ", " + typ.Assembly.GetName().Name, parentId, nazwa = typ.Name, parametry });
            // Returns the newest row's id, relying on ids growing with each insert.
            return Pobierz<long>("SELECT MAX(Id) FROM Zadanie")[0];
        }

        /// <summary> Kroki 5 i 6 startu: moduły z zadań i jedno dzienne uruchomienie; zwraca komunikaty modułów zapisane w logu. </summary>
        public List<string> UruchomDzien()
        {
            // Modules are built from the task rows here, so tasks and rules must be inserted
            // before this call.
            Baza.Start.ZbudujModuly();
            Baza.Start.Kontener.Resolve<IZadaniaDostep>().UruchomModulyPlatformyRazDziennie();
            // Keeps only run summaries and error lines. The header line is dropped and each later
            // line is one message, and DefaultIfEmpty keeps a one-line entry whole.
            return log.GetEvents().Select(x => x.RenderedMessage)
                .Where(x => x.StartsWith("Zakończono uruchomianie modułu platformy") || x.StartsWith("Błąd podczas"))
                .SelectMany(x => x.Split(new[] { Environment.NewLine }, StringSplitOptions.None).Skip(1).DefaultIfEmpty(x))
                .Select(x => x.Trim())
                .ToList();
        }

        public void Dispose()
        {
            Baza.Dispose();
        }
    }
}
