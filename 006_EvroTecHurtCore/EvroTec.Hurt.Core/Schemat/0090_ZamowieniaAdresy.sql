-- Zamówienia i adresy, które czyści moduł UsunZamowieniaStarszeNizPodanaIloscMiesiecy.
-- Adresy dodane na platformie mają Id < 0; KlientAdres łączy adres z klientem (OneTimeAddress = adres jednorazowy).
CREATE TABLE dbo.Zamowienie
(
    Id INTEGER PRIMARY KEY,
    KlientId BIGINT,
    AdresId BIGINT,
    DataUtworzenia DATETIME NOT NULL
);

CREATE TABLE dbo.Adres
(
    Id INTEGER PRIMARY KEY,
    DataDodania DATETIME NOT NULL
);

CREATE TABLE dbo.KlientAdres
(
    KlientId BIGINT NOT NULL,
    AdresId BIGINT NOT NULL,
    OneTimeAddress BIT NOT NULL DEFAULT 0,
    PRIMARY KEY (KlientId, AdresId)
);
