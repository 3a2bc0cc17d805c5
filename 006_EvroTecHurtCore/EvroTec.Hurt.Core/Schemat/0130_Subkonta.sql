-- Subkonta (SubkontaDostep): szablony akceptacji koszyków z poziomami (Klienci: Id akceptujących, JSV, np. [5,6]),
-- szablony limitów (Wartosc w okresie IloscMiesiecy od OdKiedy; TypCeny: NetCena albo GrossCena), limity na oferty
-- (oferta = dokument rodzaju Oferta; BezAkceptacji: jej produkty nie wymagają akceptacji), grupy subkont i miejsca kosztów
-- (Tworca / KlientId: główne konto nadrzędne). Koszyki czekające na akceptację są w tabeli AkceptacjaKoszykow.
CREATE TABLE dbo.SzablonAkceptacji (Id INTEGER PRIMARY KEY, Nazwa TEXT, Tworca BIGINT NOT NULL);

CREATE TABLE dbo.SzablonAkceptacjiPoziomy (Id INTEGER PRIMARY KEY, SzablonAkceptacjiId INT NOT NULL, Poziom INT NOT NULL, Klienci TEXT);

CREATE TABLE dbo.SzablonLimitow
(
    Id INTEGER PRIMARY KEY, Nazwa TEXT, Tworca BIGINT NOT NULL, Wartosc DECIMAL NOT NULL,
    IloscMiesiecy INT NOT NULL DEFAULT 0, OdKiedy DATETIME, TypCeny TEXT NOT NULL DEFAULT 'NetCena'
);

CREATE TABLE dbo.LimitNaOferte (Id INTEGER PRIMARY KEY, SzablonLimitowId INT NOT NULL, OfertaId BIGINT NOT NULL, WartoscLimitu DECIMAL, BezAkceptacji BIT NOT NULL DEFAULT 0);

CREATE TABLE dbo.SubkontoGrupa
(
    Id INTEGER PRIMARY KEY, KlientId BIGINT NOT NULL, Nazwa TEXT, SzablonAkceptacjiId INT,
    SzablonAkceptacjiPrzekrocznyLimitId INT, SzablonLimitowId INT, MiejsceKosztowId TEXT
);

CREATE TABLE dbo.MiejsceKosztow (Id INTEGER PRIMARY KEY, Nazwa TEXT, KlientId BIGINT NOT NULL);

-- Klient dodany bez głównego konta nadrzędnego dostaje je od konta nadrzędnego, a bez niego jest nim sam.
CREATE TRIGGER dbo.Klient_GlowneKontoNadrzedne AFTER INSERT ON Klient WHEN COALESCE(NEW.Subkonta_GlowneKontoNadrzedneId, 0) = 0
BEGIN
    UPDATE Klient SET Subkonta_GlowneKontoNadrzedneId =
        COALESCE((SELECT p.Subkonta_GlowneKontoNadrzedneId FROM Klient p WHERE p.Id = NEW.KlientNadrzednyId), NEW.Id)
    WHERE Id = NEW.Id;
END;

-- Funkcje bazy SQL Server, które woła SQL subkont: SQLite ich nie ma, więc zastępstwo bazy (stubs/ServiceStack.V3) wstawia
-- w miejsce wywołania dbo.Nazwa(argumenty) albo FROM Nazwa(argumenty) treść funkcji (SELECT) z argumentami w miejscu @Parametrów.
CREATE TABLE dbo.FunkcjaBazy (Nazwa TEXT PRIMARY KEY, Parametry TEXT, Tresc TEXT NOT NULL);

INSERT INTO dbo.FunkcjaBazy (Nazwa, Parametry, Tresc) VALUES
('PobierzGlowneKontoNadrzedne', 'KlientId',
 'WITH RECURSIVE w(Id, NadrzednyId) AS (SELECT Id, KlientNadrzednyId FROM Klient WHERE Id = @KlientId
  UNION SELECT k.Id, k.KlientNadrzednyId FROM Klient k JOIN w ON k.Id = w.NadrzednyId) SELECT Id FROM w WHERE NadrzednyId IS NULL'),
('PobierzWszyskieKontaPodrzedne', 'KlientId,TylkoAktywne',
 'WITH RECURSIVE p(Id) AS (SELECT Id FROM Klient WHERE KlientNadrzednyId = @KlientId AND (@TylkoAktywne = 0 OR Aktywny = 1)
  UNION SELECT k.Id FROM Klient k JOIN p ON k.KlientNadrzednyId = p.Id WHERE @TylkoAktywne = 0 OR k.Aktywny = 1) SELECT Id FROM p'),
('SzablonLimitowKlienta', 'KlientId',
 'SELECT COALESCE(k.Subkonto_SzablonLimitowId, g.SzablonLimitowId) FROM Klient k LEFT JOIN SubkontoGrupa g ON g.Id = k.Subkonto_SubkontoGrupaId
  WHERE k.Id = @KlientId'),
('PobierzProduktBezAkceptacji', 'KlientId',
 'SELECT DISTINCT dp.ProduktIdBazowy FROM LimitNaOferte l JOIN HistoriaDokumentuProdukt dp ON dp.DokumentId = l.OfertaId
  WHERE l.BezAkceptacji = 1 AND l.SzablonLimitowId = dbo.SzablonLimitowKlienta(@KlientId)'),
('LimityOfertDlaSzablonu', 'SzablonId,KlientId',
 'SELECT d.Id AS OfertaId, d.NazwaDokumentu AS NazwaOferty, l.WartoscLimitu, COALESCE(l.BezAkceptacji, 0) AS BezAkceptacji
  FROM HistoriaDokumentu d LEFT JOIN LimitNaOferte l ON l.OfertaId = d.Id AND l.SzablonLimitowId = @SzablonId
  WHERE d.Rodzaj = ''Oferta'' AND d.KlientId = dbo.PobierzGlowneKontoNadrzedne(@KlientId)'),
('PobierzWykorzystaneLimityZOfert', 'KlientId',
 'SELECT dp.ProduktIdBazowy AS IdProduktu, l.WartoscLimitu AS LimitNaOfercie, d.NazwaDokumentu AS NazwaOferty,
  COALESCE((SELECT SUM(zp.Ilosc) FROM ZamowienieProdukt zp JOIN Zamowienie z ON z.Id = zp.DokumentId
            WHERE z.KlientId = @KlientId AND zp.ProduktIdBazowy = dp.ProduktIdBazowy), 0) AS WykorzystanyLimit
  FROM LimitNaOferte l JOIN HistoriaDokumentu d ON d.Id = l.OfertaId JOIN HistoriaDokumentuProdukt dp ON dp.DokumentId = d.Id
  WHERE l.WartoscLimitu IS NOT NULL AND l.SzablonLimitowId = dbo.SzablonLimitowKlienta(@KlientId)');

-- Zamówienia złożone z koszyka (StworzJakoZamowienie, zapis: ZamowieniaDostep): kolumny jak pola klasy Zamowienie
-- (Adres, DodatkowePola, IdRegulKtoreZostalyUruchomione w JSV) i ich pozycje (TypPozycji: nazwa wartości TypPozycjiZamowienia,
-- Ilosc w jednostce JednostkaMiary, wartości pozycji netto i brutto).
ALTER TABLE dbo.Zamowienie ADD COLUMN KlientId BIGINT;
ALTER TABLE dbo.Zamowienie ADD COLUMN StatusId BIGINT;
ALTER TABLE dbo.Zamowienie ADD COLUMN NazwaDokumentu TEXT;
ALTER TABLE dbo.Zamowienie ADD COLUMN NumerTymczasowyZamowienia TEXT;
ALTER TABLE dbo.Zamowienie ADD COLUMN NumerWlasnyZamowieniaKlienta TEXT;
ALTER TABLE dbo.Zamowienie ADD COLUMN TerminDostawy DATETIME;
ALTER TABLE dbo.Zamowienie ADD COLUMN WalutaId BIGINT;
ALTER TABLE dbo.Zamowienie ADD COLUMN walutaB2b TEXT;
ALTER TABLE dbo.Zamowienie ADD COLUMN PoziomCenyId INT;
ALTER TABLE dbo.Zamowienie ADD COLUMN WartoscNetto DECIMAL;
ALTER TABLE dbo.Zamowienie ADD COLUMN WartoscBrutto DECIMAL;
ALTER TABLE dbo.Zamowienie ADD COLUMN Uwagi TEXT;
ALTER TABLE dbo.Zamowienie ADD COLUMN Adres TEXT;
ALTER TABLE dbo.Zamowienie ADD COLUMN NazwaDostawy TEXT;
ALTER TABLE dbo.Zamowienie ADD COLUMN KodPunktuOdbioru TEXT;
ALTER TABLE dbo.Zamowienie ADD COLUMN IdSposobuPlatnosciErp BIGINT;
ALTER TABLE dbo.Zamowienie ADD COLUMN NazwaPlatnosci TEXT;
ALTER TABLE dbo.Zamowienie ADD COLUMN MagazynRealizujacy TEXT;
ALTER TABLE dbo.Zamowienie ADD COLUMN MagazynDlaMm TEXT;
ALTER TABLE dbo.Zamowienie ADD COLUMN MiejsceKosztow TEXT;
ALTER TABLE dbo.Zamowienie ADD COLUMN KategoriaZamowienia TEXT;
ALTER TABLE dbo.Zamowienie ADD COLUMN DefinicjaDokumentuErp TEXT;
ALTER TABLE dbo.Zamowienie ADD COLUMN DodatkowePola TEXT;
ALTER TABLE dbo.Zamowienie ADD COLUMN PracownikSkladajacyId BIGINT;
ALTER TABLE dbo.Zamowienie ADD COLUMN IdRegulKtoreZostalyUruchomione TEXT;
ALTER TABLE dbo.Zamowienie ADD COLUMN CouponCode TEXT;

CREATE TABLE dbo.ZamowienieProdukt
(
    Id INTEGER PRIMARY KEY, DokumentId BIGINT NOT NULL, ProduktId BIGINT NOT NULL, ProduktIdBazowy BIGINT NOT NULL,
    JednostkaMiary BIGINT, Opis TEXT, TypPozycji TEXT, DataDodaniaProduktu DATETIME,
    Ilosc DECIMAL NOT NULL, WartoscNetto DECIMAL NOT NULL, WartoscBrutto DECIMAL NOT NULL
);

-- Koszyk usunięty po złożeniu zamówienia usuwa swoje pozycje (jak kaskadowy klucz obcy).
CREATE TRIGGER dbo.KoszykBll_UsunPozycje AFTER DELETE ON KoszykBll
BEGIN
    DELETE FROM KoszykPozycje WHERE KoszykId = OLD.Id;
END;

-- Partie produktów wybierane w koszyku (KoszykPozycje.PartiaId); partia sprzedana w zamówieniu jest usuwana.
CREATE TABLE dbo.PartieStany (Id INTEGER PRIMARY KEY, ProduktId BIGINT NOT NULL);

-- Cena produktu w punktach: zakup za punkty (pozycja koszyka rodzaju Punkty) zapisuje ujemny wpis punktów klienta.
ALTER TABLE dbo.Produkt ADD COLUMN CenaWPunktach DECIMAL;
