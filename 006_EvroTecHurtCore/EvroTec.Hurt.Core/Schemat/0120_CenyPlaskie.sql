-- Ceny płaskie klienta, jak wysyła je ERP przez api3/flatPrice (FlatPriceApi): cena netto klienta (dokładna), cena hurtowa
-- netto i waluta ceny (Waluta.Id); czyta je odczyt produktu klienta (DaneDostep) i dostępność produktów (ProduktyKlienta).
ALTER TABLE dbo.FlatCeny ADD COLUMN KlientId BIGINT;
ALTER TABLE dbo.FlatCeny ADD COLUMN ProduktId BIGINT;
ALTER TABLE dbo.FlatCeny ADD COLUMN CenaNettoDokladna DECIMAL NOT NULL DEFAULT 0;
ALTER TABLE dbo.FlatCeny ADD COLUMN CenaHurtowaNetto DECIMAL NOT NULL DEFAULT 0;
ALTER TABLE dbo.FlatCeny ADD COLUMN WalutaId BIGINT;
