-- Newsletter (NewsletterBLL): zgoda klienta zapisywana razem z całym wierszem klienta (DaneDostep zapisuje wszystkie pola
-- klasy Klient, więc tabela ma kolumnę na każde pole; listy i obiekty w JSV), adresy zapisane bez konta
-- (Adresy domyślnie pusta lista jak w klasie; DataWypisania pusta = zapisany; Jezyk - Id języka) i kampanie (Status - nazwa wartości StatusNewsletter).
ALTER TABLE dbo.Klient ADD COLUMN KlientNadrzedny TEXT;
ALTER TABLE dbo.Klient ADD COLUMN Limity TEXT;
ALTER TABLE dbo.Klient ADD COLUMN Aktywny BIT;
ALTER TABLE dbo.Klient ADD COLUMN KlientNadrzednyId BIGINT;
ALTER TABLE dbo.Klient ADD COLUMN DataOstatniegoLogowania DATETIME;
ALTER TABLE dbo.Klient ADD COLUMN Subkonta_GlowneKontoNadrzedneId BIGINT;
ALTER TABLE dbo.Klient ADD COLUMN Subkonto_SzablonLimitowId INT;
ALTER TABLE dbo.Klient ADD COLUMN Subkonto_SzablonAkceptacjiPrzekrocznyLimitId INT;
ALTER TABLE dbo.Klient ADD COLUMN Subkonto_SzablonAkceptacjiId INT;
ALTER TABLE dbo.Klient ADD COLUMN Subkonto_MiejsceKosztowId TEXT;
ALTER TABLE dbo.Klient ADD COLUMN Subkonto_SubkontoGrupaId INT;
ALTER TABLE dbo.Klient ADD COLUMN Subkonto_AdministratorSubkont BIT;
ALTER TABLE dbo.Klient ADD COLUMN OpiekunId BIGINT;
ALTER TABLE dbo.Klient ADD COLUMN DrugiOpiekunId BIGINT;
ALTER TABLE dbo.Klient ADD COLUMN PrzedstawicielId BIGINT;
ALTER TABLE dbo.Klient ADD COLUMN Eksport BIT;
ALTER TABLE dbo.Klient ADD COLUMN KlientEu BIT;
ALTER TABLE dbo.Klient ADD COLUMN IndywidualnaStawaVat DECIMAL;
ALTER TABLE dbo.Klient ADD COLUMN MagazynDomyslny TEXT;
ALTER TABLE dbo.Klient ADD COLUMN CenaDetalicznaPoziomID INT;
ALTER TABLE dbo.Klient ADD COLUMN PoziomCenowyId INT;
ALTER TABLE dbo.Klient ADD COLUMN WidziPunkty BIT;
ALTER TABLE dbo.Klient ADD COLUMN IloscDniPlatnosciOdroczonej INT;
ALTER TABLE dbo.Klient ADD COLUMN LimitKredytu DECIMAL;
ALTER TABLE dbo.Klient ADD COLUMN IloscWykorzystanegoKredytu DECIMAL;
ALTER TABLE dbo.Klient ADD COLUMN IloscPozostalegoKredytu DECIMAL;
ALTER TABLE dbo.Klient ADD COLUMN MinimalnaWartoscZamowienia DECIMAL;
ALTER TABLE dbo.Klient ADD COLUMN PowodBlokady TEXT;
ALTER TABLE dbo.Klient ADD COLUMN BlokadaZamowien BIT;
ALTER TABLE dbo.Klient ADD COLUMN StaleUkrywanieCen BIT;
ALTER TABLE dbo.Klient ADD COLUMN WalutaId BIGINT;
ALTER TABLE dbo.Klient ADD COLUMN Rabat DECIMAL;
ALTER TABLE dbo.Klient ADD COLUMN PoleTekst1 TEXT;
ALTER TABLE dbo.Klient ADD COLUMN PoleTekst2 TEXT;
ALTER TABLE dbo.Klient ADD COLUMN PoleTekst3 TEXT;
ALTER TABLE dbo.Klient ADD COLUMN PoleTekst4 TEXT;
ALTER TABLE dbo.Klient ADD COLUMN PoleTekst5 TEXT;
ALTER TABLE dbo.Klient ADD COLUMN PoleLiczbaCalkowita1 INT;
ALTER TABLE dbo.Klient ADD COLUMN PoleLiczbaCalkowita2 INT;
ALTER TABLE dbo.Klient ADD COLUMN PoleLiczbaCalkowita3 INT;
ALTER TABLE dbo.Klient ADD COLUMN PoleLiczbaPrzecinkowa1 DECIMAL;
ALTER TABLE dbo.Klient ADD COLUMN PoleLiczbaPrzecinkowa2 DECIMAL;
ALTER TABLE dbo.Klient ADD COLUMN PoleLiczbaPrzecinkowa3 DECIMAL;
ALTER TABLE dbo.Klient ADD COLUMN ZgodaNaNewsletter BIT;
ALTER TABLE dbo.Klient ADD COLUMN AdresGlownyFirmy TEXT;
ALTER TABLE dbo.Klient ADD COLUMN Adresy TEXT DEFAULT '[]';

CREATE TABLE dbo.NewsletterZapisani
(
    Id INTEGER PRIMARY KEY,
    Email TEXT,
    AdersIp TEXT,
    DataZapisania DATETIME,
    DataWypisania DATETIME,
    Jezyk INT
);

CREATE TABLE dbo.NewsletterKampania
(
    Id INTEGER PRIMARY KEY,
    Status TEXT
);

-- Eksport obiektów (EksportObiektow): nazwy atrybutów cech i stany produktów w magazynach (z tabeli ProduktStan).
CREATE TABLE dbo.Atrybut
(
    Id INTEGER PRIMARY KEY,
    Nazwa TEXT
);

CREATE VIEW dbo.StanNaMagazynie AS SELECT ProduktId, MagazynId, Stan FROM ProduktStan;

-- Zamienniki produktów (ZamiennikiDostep): Dwustronny = 1 - produkt jest też zamiennikiem swojego zamiennika.
CREATE TABLE dbo.ProduktyZamienniki
(
    ProduktId BIGINT NOT NULL,
    ZamiennikId BIGINT NOT NULL,
    Dwustronny BIT NOT NULL DEFAULT 0,
    PRIMARY KEY (ProduktId, ZamiennikId)
);
