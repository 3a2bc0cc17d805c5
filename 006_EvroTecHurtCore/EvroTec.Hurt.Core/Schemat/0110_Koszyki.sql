-- Koszyki klientów (KoszykBll) i ich pozycje (KoszykPozycje): kolumny jak zapisane pola klas (zapis przez IDaneDostep,
-- odczyt przez repozytorium koszyków); TypPozycji to nazwa wartości enuma TypPozycjiKoszyka, HistoriaZmianStatusow w JSV.
CREATE TABLE dbo.KoszykBll
(
    Id INTEGER PRIMARY KEY,
    KlientId BIGINT NOT NULL,
    Nazwa TEXT, Aktywny BIT NOT NULL DEFAULT 1, PokazujNaFroncie BIT NOT NULL DEFAULT 1, DataModyfikacji DATETIME,
    Uwagi TEXT, PlatnoscId BIGINT, KosztDostawyId BIGINT, AdresId BIGINT,
    MagazynRealizujacy TEXT, MagazynDlaMm TEXT, MiejsceKosztow TEXT, CouponCode TEXT, WaybillFileId INT,
    CzyOferta BIT NOT NULL DEFAULT 0, OfertaPoziomCenowy INT, OfertaNarzutRabat DECIMAL, Parametry TEXT,
    HistoriaZmianStatusow TEXT, NumerZamowienia TEXT, TerminDostawy DATETIME, KategoriaZamowienia TEXT, DefinicjaDokumentuERP TEXT
);

CREATE TABLE dbo.KoszykPozycje
(
    Id INTEGER PRIMARY KEY,
    KoszykId BIGINT NOT NULL,
    ProduktId BIGINT NOT NULL,
    ProduktBazowyId BIGINT NOT NULL,
    Ilosc DECIMAL NOT NULL,
    JednostkaId BIGINT, Hash INT, TypPozycji TEXT, DataDodania DATETIME, DataZmiany DATETIME, Opis TEXT,
    PrzedstawicielId BIGINT, DodajaceZadanie BIGINT, PartiaId BIGINT,
    WymuszonaCenaNettoModul DECIMAL, WymuszonaCenaNettoPrzedstawiciel DECIMAL,
    OfertaPozycjaCenaBazowa DECIMAL, OfertaPozycjaNarzut DECIMAL, OfertaPozycjaCenaDlaKlienta DECIMAL
);

-- Klienci (subkonta), którzy mają zaakceptować koszyk (klasa AkceptacjaKoszykow); koszyk czyta ich przy każdym pobraniu.
CREATE TABLE dbo.AkceptacjaKoszykow
(
    Id BIGINT PRIMARY KEY,
    KoszykId BIGINT NOT NULL,
    KlientId BIGINT NOT NULL,
    SzablonAkceptacjiPoziomyId INT
);

-- Stawka VAT (procent), waga i objętość jednostki podstawowej produktu: z nich koszyk liczy brutto, VAT, wagę i objętość.
ALTER TABLE dbo.Produkt ADD COLUMN Vat DECIMAL;
ALTER TABLE dbo.Produkt ADD COLUMN Waga DECIMAL;
ALTER TABLE dbo.Produkt ADD COLUMN Objetosc DECIMAL;
