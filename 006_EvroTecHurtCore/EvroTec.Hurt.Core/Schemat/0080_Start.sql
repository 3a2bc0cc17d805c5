-- Tabele, których potrzebuje start platformy (EvroTec.Hurt.Start).

-- Konfiguracja (ConfigCreator): języki (pusta baza dostaje "pl"), waluty (dostaje PLN z Id dodatnim; dodane na platformie
-- mają Id ujemne), kraj właściciela platformy, jednostki, magazyny, poziomy cenowe, ceny płaskie (liczone tylko wiersze)
-- i grupa kategorii producenckiej.
CREATE TABLE dbo.Jezyk
(
    Id INTEGER PRIMARY KEY,
    Symbol TEXT NOT NULL,
    Nazwa TEXT,
    Kultura TEXT
);

CREATE TABLE dbo.Waluta
(
    Id INTEGER PRIMARY KEY,
    WalutaErp TEXT,
    WalutaB2b TEXT,
    NumerKonta TEXT,
    Kurs DECIMAL
);

CREATE TABLE dbo.Kraje
(
    Id INTEGER PRIMARY KEY,
    Nazwa TEXT,
    Symbol TEXT,
    Synchronizowany BIT NOT NULL DEFAULT 1,
    Widoczny BIT NOT NULL DEFAULT 1
);

CREATE TABLE dbo.Jednostka
(
    Id INTEGER PRIMARY KEY,
    Nazwa TEXT
);

CREATE TABLE dbo.Magazyn
(
    Id INTEGER PRIMARY KEY,
    Symbol TEXT,
    Nazwa TEXT
);

CREATE TABLE dbo.PoziomCenowy
(
    Id INTEGER PRIMARY KEY,
    Nazwa TEXT
);

CREATE TABLE dbo.FlatCeny
(
    Id INTEGER PRIMARY KEY
);

ALTER TABLE dbo.Grupa ADD COLUMN Producencka BIT NOT NULL DEFAULT 0;

-- Ustawienia zapisywane przez repozytorium ustawień (SettingRepo) pamiętają poprzednią wartość.
ALTER TABLE dbo.Ustawienie ADD COLUMN PoprzedniaWartosc TEXT;

-- Moduły synchronizacji czytane jako moduły zadań (SynchronizationModuleProvider, SynchronizationModuleDto):
-- BlockedReasons w JSV, ModuleOrder - kolejność.
ALTER TABLE dbo.SynchronizationModule ADD COLUMN Active BIT NOT NULL DEFAULT 0;
ALTER TABLE dbo.SynchronizationModule ADD COLUMN ModuleOrder INT NOT NULL DEFAULT 0;
ALTER TABLE dbo.SynchronizationModule ADD COLUMN Deleted BIT NOT NULL DEFAULT 0;
ALTER TABLE dbo.SynchronizationModule ADD COLUMN BlockedReasons TEXT;
ALTER TABLE dbo.SynchronizationModule ADD COLUMN Comment TEXT;
ALTER TABLE dbo.SynchronizationModule ADD COLUMN ForceStartOnNextSync BIT NOT NULL DEFAULT 0;
ALTER TABLE dbo.SynchronizationModule ADD COLUMN LastRunStart DATETIME;
ALTER TABLE dbo.SynchronizationModule ADD COLUMN LastRunEnd DATETIME;
ALTER TABLE dbo.SynchronizationModule ADD COLUMN CanWorkFrom INT;
ALTER TABLE dbo.SynchronizationModule ADD COLUMN CanWorkTo INT;
