-- Zamówienia, adresy i przypisania adresów do klientów, które czyści moduł platformy UsunZamowieniaStarszeNizPodanaIloscMiesiecy
-- (zamówienia starsze niż podana liczba miesięcy, nieużywane adresy dodane w B2B - Id < 0 - starsze niż podana liczba dni).
CREATE TABLE dbo.Zamowienie
(
    Id INTEGER PRIMARY KEY,
    DataUtworzenia DATETIME NOT NULL,
    AdresId INT
);

CREATE TABLE dbo.Adres
(
    Id INTEGER PRIMARY KEY,
    DataDodania DATETIME
);

-- OneTimeAddress: adres jednorazowy (podany tylko do jednego zamówienia).
CREATE TABLE dbo.KlientAdres
(
    KlientId INT NOT NULL,
    AdresId INT NOT NULL,
    OneTimeAddress BIT NOT NULL DEFAULT 0
);
