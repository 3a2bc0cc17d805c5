-- Produkty wirtualne (ElvorixVirtualProducts, CyriZo): symbol atrybutu (nagłówki plików CSV dodawane jako atrybuty,
-- Symbol = nazwa małymi literami z '-' zamiast spacji) i widoczność cech; waluta klienta (Klient.WalutaId) jest w 0140.
ALTER TABLE dbo.Atrybut ADD COLUMN Symbol TEXT;

ALTER TABLE dbo.Cecha ADD COLUMN Widoczna BIT NOT NULL DEFAULT 1;
