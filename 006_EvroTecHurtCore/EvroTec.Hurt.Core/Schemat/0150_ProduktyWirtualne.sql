-- Produkty wirtualne (ElvorixVirtualProducts, CyriZo): atrybuty cech (nagłówki plików CSV dodawane jako atrybuty,
-- Symbol = nazwa małymi literami z '-' zamiast spacji), widoczność cech i waluta klienta (nazwa waluty w cenie minimalnej).
CREATE TABLE dbo.Atrybut
(
    Id INTEGER PRIMARY KEY,
    Nazwa TEXT,
    Symbol TEXT
);

ALTER TABLE dbo.Cecha ADD COLUMN Widoczna BIT NOT NULL DEFAULT 1;

ALTER TABLE dbo.Klient ADD COLUMN WalutaId BIGINT;
