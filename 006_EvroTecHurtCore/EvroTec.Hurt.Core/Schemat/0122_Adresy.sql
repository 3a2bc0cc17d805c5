-- Dane adresu (AddressDto), które czyta Address2Provider: nazwa, ulica z numerami, kod, miasto, kontakt, NIP, kraj i region.
ALTER TABLE dbo.Adres ADD COLUMN Name TEXT;
ALTER TABLE dbo.Adres ADD COLUMN Street TEXT;
ALTER TABLE dbo.Adres ADD COLUMN HomeNumber TEXT;
ALTER TABLE dbo.Adres ADD COLUMN LocalNumber TEXT;
ALTER TABLE dbo.Adres ADD COLUMN PostalCode TEXT;
ALTER TABLE dbo.Adres ADD COLUMN City TEXT;
ALTER TABLE dbo.Adres ADD COLUMN Phone TEXT;
ALTER TABLE dbo.Adres ADD COLUMN Email TEXT;
ALTER TABLE dbo.Adres ADD COLUMN Nip TEXT;
ALTER TABLE dbo.Adres ADD COLUMN CountryId BIGINT;
ALTER TABLE dbo.Adres ADD COLUMN RegionId BIGINT;
