-- Dokumenty klientów (zamówienia, faktury, oferty; Rodzaj = nazwa wartości RodzajDokumentu) i ich pozycje.
-- PrzeliczPunktyWgRegul nalicza punkty dokumentom wybranych rodzajów; oferty klienta czyta warunek ProduktOfertaKlientaPunkty.
-- IdZamowieniaZPlatformy: zamówienie złożone na platformie B2B.
CREATE TABLE dbo.HistoriaDokumentu
(
    Id INTEGER PRIMARY KEY,
    KlientId BIGINT NOT NULL,
    Rodzaj TEXT NOT NULL,
    NazwaDokumentu TEXT,
    IdZamowieniaZPlatformy BIGINT,
    DataDodania DATETIME NOT NULL,
    DataUtworzenia DATETIME NOT NULL,
    WalutaId BIGINT NOT NULL,
    walutaB2b TEXT,
    WartoscNetto DECIMAL NOT NULL DEFAULT 0,
    WartoscBrutto DECIMAL NOT NULL DEFAULT 0,
    WartoscNalezna DECIMAL NOT NULL DEFAULT 0,
    Zaplacono BIT NOT NULL DEFAULT 0
);

-- ProduktId: produkt pozycji, ProduktIdBazowy: wiersz tabeli Produkt, JednostkaMiary: Id jednostki, w której podano Ilosc.
CREATE TABLE dbo.HistoriaDokumentuProdukt
(
    Id INTEGER PRIMARY KEY,
    DokumentId BIGINT NOT NULL,
    ProduktId BIGINT,
    ProduktIdBazowy BIGINT NOT NULL,
    Ilosc DECIMAL NOT NULL,
    JednostkaMiary BIGINT NOT NULL
);
