-- Wpisy punktów programu lojalnościowego (PointEntryDto): naliczenia za dokumenty (DokumentId), wpisy ręczne, ujemne za wydane punkty.
CREATE TABLE dbo.PunktyWpisy
(
    Id INTEGER PRIMARY KEY,
    KlientId BIGINT NOT NULL,
    Punkty DECIMAL NOT NULL,
    Data DATETIME NOT NULL,
    Autor TEXT,
    Opis TEXT,
    DokumentId BIGINT NOT NULL DEFAULT 0,
    DodanyRecznie BIT NOT NULL DEFAULT 0
);
