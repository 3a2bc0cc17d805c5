-- Klienci i pracownicy czytani przez moduły (kolumny jak w klasie Klient; Kategorie: Id kategorii klienta, JSV, np. [2,5];
-- Role: role konta, JSV, np. [Pracownik] - pracownicy to konta z rolą Pracownik, Administrator albo SuperAdministrator)
-- oraz kategorie klientów (klasa KategoriaKlienta).
ALTER TABLE dbo.Klient ADD COLUMN Nazwa TEXT;
ALTER TABLE dbo.Klient ADD COLUMN Email TEXT;
ALTER TABLE dbo.Klient ADD COLUMN JezykId INT;
ALTER TABLE dbo.Klient ADD COLUMN Kategorie TEXT;
ALTER TABLE dbo.Klient ADD COLUMN Role TEXT;

CREATE TABLE dbo.KategoriaKlienta
(
    Id INTEGER PRIMARY KEY,
    Nazwa TEXT,
    Grupa TEXT
);
