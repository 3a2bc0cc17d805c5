-- Produkty z ich cechami, jednostkami i stanami w magazynach (stany wysyła do ORBEA moduł SendProductStateToOrbea,
-- pola liczbowe i jednostki czyta reguła punktowa PointsFromProductField).
-- Kolumny produktu jak w klasie Produkt: Kod = symbol, KodKreskowy = EAN, Widoczny = produkt aktywny w ofercie.
CREATE TABLE dbo.Produkt
(
    Id INTEGER PRIMARY KEY,
    Nazwa TEXT,
    Kod TEXT,
    KodKreskowy TEXT,
    Widoczny BIT NOT NULL DEFAULT 1,
    PoleLiczba1 DECIMAL,
    PoleLiczba2 DECIMAL,
    PoleLiczba3 DECIMAL,
    PoleLiczba4 DECIMAL,
    PoleLiczba5 DECIMAL
);

-- Jednostki produktu: przelicznik na jednostkę podstawową (Podstawowa = 1) i liczba miejsc po przecinku ilości.
CREATE TABLE dbo.ProduktJednostka
(
    ProduktId BIGINT NOT NULL,
    JednostkaId BIGINT NOT NULL,
    PrzelicznikIlosc DECIMAL NOT NULL DEFAULT 1,
    Zaokraglenie INT NOT NULL DEFAULT 0,
    Podstawowa BIT NOT NULL DEFAULT 0,
    PRIMARY KEY (ProduktId, JednostkaId)
);

-- Cechy (klasa Cecha); moduł wybiera cechę z tej tabeli.
CREATE TABLE dbo.Cecha
(
    Id INTEGER PRIMARY KEY,
    Nazwa TEXT,
    AtrybutId INT
);

CREATE TABLE dbo.ProduktCecha
(
    ProduktId BIGINT NOT NULL,
    CechaId BIGINT NOT NULL,
    PRIMARY KEY (ProduktId, CechaId)
);

CREATE TABLE dbo.ProduktStan
(
    ProduktId BIGINT NOT NULL,
    MagazynId INT NOT NULL,
    Stan DECIMAL NOT NULL DEFAULT 0,
    PRIMARY KEY (ProduktId, MagazynId)
);
