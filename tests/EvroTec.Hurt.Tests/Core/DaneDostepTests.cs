/*
 * Runs one round trip through DaneDostep on a BazaTestowa database: save a Zadanie, read it back,
 * update it and add another, query with a filter, sort and paging, then delete both. Every step
 * depends on the rows left by the steps before it, so their order matters.
 */
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using EvroTec.Hurt.Model.Enums;
using Xunit;

namespace EvroTec.Hurt.Tests.Core
{
    public class DaneDostepTests
    {
        [Fact]
        public void Zadanie_ZapisOdczytAktualizacjaIUsuniecie()
        {
            using (var baza = new BazaTestowa())
            {
                var dane = baza.DostepDane;
                var zadanie = new Zadanie { TypZadania = TypZadania.ModulPlatformy, TypWlasciwy = typeof(DaneDostepTests), Nazwa = "moduł" };
                zadanie.Aktywne = true;
                zadanie.PowodBlokady = new List<PowodBlokady> { new PowodBlokady { modulId = 7, powodDezaktywacji = new long[] { 7, 8 } } };

                // Saving an object without an Id inserts it and sets its Id.
                dane.AktualizujPojedynczy(zadanie);
                Assert.True(zadanie.Id > 0);

                var odczytane = dane.PobierzPojedynczy<Zadanie>(zadanie.Id);
                Assert.Equal(typeof(DaneDostepTests), odczytane.TypWlasciwy);
                Assert.Equal(TypZadania.MODUŁ_PLATFORMY_SPRZEDAŻY, odczytane.TypZadania);
                // Rodzaj zadania zapisany pod nazwą, której szukają skrypty aktualizacyjne.
                Assert.Equal("ModulPlatformy", dane.PobierzWgSqlSkalar<string>("SELECT TypZadania FROM Zadanie"));
                Assert.True(odczytane.Aktywne);
                // The PowodBlokady list, including its long array, comes back intact.
                Assert.Equal(new long[] { 7, 8 }, odczytane.PowodBlokady.Single().powodDezaktywacji);

                odczytane.Nazwa = "zmieniony";
                // The list mixes an existing row, which is updated, with a new one, which is
                // inserted.
                dane.AktualizujListe(new[] { odczytane, new Zadanie { Nazwa = "drugi" } });
                Assert.Equal(new[] { "drugi", "zmieniony" }, dane.Pobierz<Zadanie>().Select(x => x.Nazwa).OrderBy(x => x));
                // With the filter, sorting by Nazwa and the trailing 1, 1, the call gives only the
                // first name in order, drugi.
                Assert.Equal("drugi", dane.Pobierz<Zadanie>(0, null, x => x.Id > 0, x => x.Nazwa, 1, 1).Single().Nazwa);
                Assert.Equal("zmieniony", dane.PobierzPojedynczy<Zadanie>(x => x.Nazwa.StartsWith("zm")).Nazwa);

                // Rows are removed once by predicate and once by id. Afterwards, reading the id
                // gives null rather than throwing.
                dane.UsunWybrane<Zadanie, long>(x => x.Nazwa == "drugi");
                dane.UsunPojedynczy<Zadanie>(zadanie.Id);
                Assert.Empty(dane.Pobierz<Zadanie>());
                Assert.Null(dane.PobierzPojedynczy<Zadanie>(zadanie.Id));
            }
        }
    }
}
