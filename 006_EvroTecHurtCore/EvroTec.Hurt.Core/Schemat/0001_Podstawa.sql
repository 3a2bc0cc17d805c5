-- Schemat podstawowy: tabele, od których startują zadania platformy (SQLite, tabele w bazie podłączonej jako dbo).
-- Kolejne tabele dochodzą w kolejnych plikach ([wersja]_[opis].sql), wykonywanych przez SqlScriptUpdater.

-- Parametry bazy (wersje schematu i skryptów C#); Id = wartość enuma ParametryBazy.
-- DbParamsHandler zakłada ją sam przed odczytem wersji, stąd IF NOT EXISTS.
CREATE TABLE IF NOT EXISTS dbo.ParametryBazy
(
    Id INTEGER PRIMARY KEY,
    Wartosc TEXT
);

-- Zadania: reguły koszyka i punktowe z warunkami, moduły platformy, akcje na produktach klienta (ZadaniaDostep).
-- TypZadania: nazwa wartości enuma TypZadania; TypWlasciwy, ParentTyp: nazwa typu modułu;
-- ParametryDynamiczne (w tym Aktywne, OstatnieUruchomienieStart/Koniec) i PowodBlokady: JSV.
-- Id INT (jak int w SQL Server): skrypty aktualizacyjne C# czytają je z czytnika jako Int32; wyzwalacz Zadanie_Id
-- nadaje wierszowi dodanemu bez Id numer wiersza (rowid), jak IDENTITY, więc last_insert_rowid() zwraca jego Id.
CREATE TABLE dbo.Zadanie
(
    Id INT PRIMARY KEY,
    TypZadania TEXT,
    TypWlasciwy TEXT,
    ParentId INT,
    ParentTyp TEXT,
    Nazwa TEXT,
    ParametryDynamiczne TEXT,
    PowodBlokady TEXT,
    ModulKolejnosc INT NOT NULL DEFAULT 0,
    Komentarz TEXT,
    Usuniete BIT NOT NULL DEFAULT 0
);

CREATE TRIGGER dbo.Zadanie_Id AFTER INSERT ON Zadanie WHEN NEW.Id IS NULL
BEGIN
    UPDATE Zadanie SET Id = NEW.rowid WHERE rowid = NEW.rowid;
END;

-- Ustawienia platformy czytane przez ConfigCreator: Symbol = nazwa (FriendlyName) pola konfiguracji, Wartosc = JSV.
CREATE TABLE dbo.Ustawienie
(
    Id TEXT PRIMARY KEY,
    Symbol TEXT,
    Wartosc TEXT
);
