-- Produkty z ich cechami i stanami w magazynach (stany wysyła do ORBEA moduł SendProductStateToOrbea).
-- Kolumny produktu jak w klasie Produkt: Kod = symbol, KodKreskowy = EAN, Widoczny = produkt aktywny w ofercie.
CREATE TABLE dbo.Produkt
(
    Id INTEGER PRIMARY KEY,
    Nazwa TEXT,
    Kod TEXT,
    KodKreskowy TEXT,
    Widoczny BIT NOT NULL DEFAULT 1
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
