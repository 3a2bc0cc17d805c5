-- Tabele, których potrzebuje start platformy (EvroTec.Hurt.Start), oraz wersja bazowa skryptów C#.

-- Wersja bazowa skryptów C#: baza zakładana z tych plików ma od razu aktualny schemat, więc historyczne skrypty C#
-- (s32_000 ... s61_013, pisane dla SQL Server i tabel starego schematu) jej nie dotyczą. Zapisujemy jako wersję C# bazy
-- (ParametryBazy.WersjaCsharp = 10) wersję ostatniego z nich; CSharpScriptUpdater uruchamia tylko skrypty nowsze.
INSERT OR REPLACE INTO dbo.ParametryBazy (Id, Wartosc)
SELECT 10, MAX(61013, IFNULL((SELECT CAST(Wartosc AS INTEGER) FROM dbo.ParametryBazy WHERE Id = 10), 0));
