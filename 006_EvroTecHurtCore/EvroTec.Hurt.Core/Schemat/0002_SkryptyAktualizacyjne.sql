-- Tabele, które czytają i zmieniają skrypty aktualizacyjne C# (ISkryptAktualizujacy) wykonujące zwykły SQL przez IQueryWrapper.
-- Tylko kolumny używane przez skrypty. Typ Id jak w SQL Server, bo skrypty rzutują odczytane wartości:
-- INT daje w czytniku Int32, BIGINT daje Int64, BIT daje bool.

-- Strony (Tresc) i kontrolki w kolumnach ich wierszy (TrescKolumna).
-- TypWlasciwy: nazwa typu kontrolki; ParametryDynamiczne: parametry kontrolki w JSV.
CREATE TABLE dbo.Tresc
(
    Id INT PRIMARY KEY,
    Symbol TEXT,
    Nazwa TEXT
);

CREATE TABLE dbo.TrescKolumna
(
    Id INT PRIMARY KEY,
    TypWlasciwy TEXT,
    ParametryDynamiczne TEXT
);

-- Kontrolka dodana bez Id dostaje numer wiersza (rowid), jak IDENTITY.
CREATE TRIGGER dbo.TrescKolumna_Id AFTER INSERT ON TrescKolumna WHEN NEW.Id IS NULL
BEGIN
    UPDATE TrescKolumna SET Id = NEW.rowid WHERE rowid = NEW.rowid;
END;

-- Klienci: dostępne magazyny i koncesje (tablice, kiedyś JSV, teraz JSON).
CREATE TABLE dbo.Klient
(
    Id BIGINT PRIMARY KEY,
    DostepneMagazyny TEXT,
    Koncesja TEXT
);

-- Profil klienta i profil domyślny: TypUstawienia/Type to nazwa wartości enuma TypUstawieniaKlienta, wartość w JSON.
CREATE TABLE dbo.ProfilKlienta
(
    KlientId BIGINT NOT NULL,
    TypUstawienia TEXT NOT NULL,
    Dodatkowe TEXT NOT NULL DEFAULT '',
    Wartosc TEXT
);

CREATE TABLE dbo.ClientDefaultProfile
(
    Type TEXT NOT NULL,
    Additional TEXT NOT NULL DEFAULT '',
    Value TEXT,
    ForLoggedIn BIT NOT NULL DEFAULT 0
);

-- Moduły synchronizacji: ModuleType to nazwa typu modułu, DynamicParameters jego parametry.
CREATE TABLE dbo.SynchronizationModule
(
    Id BIGINT PRIMARY KEY,
    ModuleType TEXT,
    DynamicParameters TEXT
);

-- Grupy kategorii produktów: Parsy to zbiór parsów (JSON).
CREATE TABLE dbo.Grupa
(
    Id INT PRIMARY KEY,
    Parsy TEXT
);

-- Widoczności: Typ to nazwa typu obiektu, którego widoczność dotyczy.
CREATE TABLE dbo.WidocznosciTypow
(
    Id INT PRIMARY KEY,
    Typ TEXT
);

-- Tłumaczenia: stara tabela (Typ to nazwa typu w JSV) i tabela tłumaczeń obiektów o kluczu INT.
CREATE TABLE dbo.Tlumaczenie
(
    Typ TEXT,
    JezykId INT,
    ObiektId TEXT,
    Pole TEXT,
    Wpis TEXT
);

CREATE TABLE dbo.TranslationsObjectsInt
(
    Typ TEXT,
    JezykId INT,
    ObiektId INT,
    Pole TEXT,
    Wpis TEXT
);
