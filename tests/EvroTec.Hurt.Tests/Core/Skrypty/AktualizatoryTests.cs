using System;
using System.Collections.Generic;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.Updaters;
using EvroTec.Hurt.Model.Enums;
using Xunit;

namespace EvroTec.Hurt.Tests.Core.Skrypty
{
    public class AktualizatoryTests
    {
        private static readonly List<string> Uruchomione = new List<string>();

        // Wersje ponad ostatnim skryptem Core (s61_013); aktualizator szuka ich w zestawie testów.
        public class s90_010 : ISkryptAktualizujacy
        {
            public void Uruchom(IQueryWrapper dbContext) => Uruchomione.Add(GetType().Name);
        }

        public class s90_002 : ISkryptAktualizujacy
        {
            public void Uruchom(IQueryWrapper dbContext) => Uruchomione.Add(GetType().Name);
        }

        public class s90_001 : ISkryptAktualizujacy
        {
            public void Uruchom(IQueryWrapper dbContext) => Uruchomione.Add(GetType().Name);
        }

        public class s91_000 : ISkryptAktualizujacy
        {
            public void Uruchom(IQueryWrapper dbContext) => throw new InvalidOperationException("błąd skryptu");
        }

        public class s91_001 : ISkryptAktualizujacy
        {
            public void Uruchom(IQueryWrapper dbContext) => Uruchomione.Add(GetType().Name);
        }

        [Fact]
        public void CSharpUpdater_RunsScriptsAboveStoredVersionInOrder_AndStopsAtFailingScript()
        {
            using (var baza = new BazaTestowa())
            {
                baza.Db.DbParamsHandler.SaveParam(ParametryBazy.WersjaCsharp, 90001);

                var blad = Assert.Throws<Exception>(() => new CSharpScriptUpdater(baza.Db, null, typeof(AktualizatoryTests).Assembly).WykonajSkryptyCSharp());

                Assert.IsType<InvalidOperationException>(blad.InnerException);
                Assert.Equal(new[] { "s90_002", "s90_010" }, Uruchomione);
                Assert.Equal(90010, baza.Db.DbParamsHandler.GetParam<int>(ParametryBazy.WersjaCsharp));
            }
        }

        [Fact]
        public void SqlUpdater_AppliesSchemaFilesOnce_AndKeepsVersionBeforeFailingFile()
        {
            using (var nowa = new BazaTestowa())
            {
                int wersja = nowa.Db.DbParamsHandler.GetParam<int>(ParametryBazy.Wersja);
                new SqlScriptUpdater(nowa.Db).UpdateDatabase();

                Assert.True(wersja >= 2);
                Assert.Equal(wersja, nowa.Db.DbParamsHandler.GetParam<int>(ParametryBazy.Wersja));
                Assert.Equal(0, nowa.Liczba("SELECT COUNT(*) FROM dbo.TrescKolumna"));

                // Zadanie dodane bez Id dostaje je jak z IDENTITY, a czytnik zwraca je jako int (typ, na który rzutują skrypty).
                nowa.Wykonaj("INSERT INTO dbo.Zadanie (Id, Nazwa) VALUES (5, 'a'); INSERT INTO dbo.Zadanie (Nazwa) VALUES ('b')");
                Assert.Equal(nowa.Liczba("SELECT last_insert_rowid()"), nowa.Liczba("SELECT Id FROM dbo.Zadanie WHERE Nazwa = 'b'"));
                nowa.Db.QueryHandler.ExecuteReader("SELECT Id FROM dbo.Zadanie", r => Assert.IsType<int>(r["Id"]));
            }

            using (var stara = new BazaTestowa(false))
            {
                stara.Db.DbParamsHandler.SaveParam(ParametryBazy.Wersja, 1);
                stara.Wykonaj("CREATE TABLE dbo.Grupa (Id INT)");

                Assert.Throws<Exception>(() => new SqlScriptUpdater(stara.Db).UpdateDatabase());

                Assert.Equal(1, stara.Db.DbParamsHandler.GetParam<int>(ParametryBazy.Wersja));
                Assert.Equal(0, stara.Liczba("SELECT COUNT(*) FROM dbo.sqlite_master WHERE name IN ('Zadanie', 'Klient')"));
            }
        }
    }
}
