-- Pliki zapisane w bazie (FileDto): katalog (Path, np. /Upload/TemplateFromCart/12/5), nazwa na dysku, rozszerzenie,
-- rozmiar, data przesłania i rodzaj pliku (nazwa wartości RodzajPliku); zapisuje je UploadProvider, czyta FileProvider.
CREATE TABLE dbo.Plik
(
    Id INTEGER PRIMARY KEY,
    Path TEXT,
    FileName TEXT,
    FriendlyName TEXT,
    Extension TEXT,
    Size INT NOT NULL DEFAULT 0,
    UploadDate DATETIME,
    FileType TEXT
);
