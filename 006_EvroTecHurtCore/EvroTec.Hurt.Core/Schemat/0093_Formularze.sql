-- Formularze (szablony), ich pola i statusy, formularze wypełnione przez klientów i wartości ich pól.
-- FormularzWypelniony.Status = Id statusu; ZamykaFormularz = status zamykający (po nim formularz można zarchiwizować).
CREATE TABLE dbo.Formularz
(
    Id INTEGER PRIMARY KEY,
    Nazwa TEXT,
    Aktywny BIT NOT NULL DEFAULT 1
);

CREATE TABLE dbo.FormularzPole
(
    Id INTEGER PRIMARY KEY,
    FormularzId BIGINT NOT NULL,
    Opis TEXT,
    Typ TEXT,
    DlaPracownika BIT NOT NULL DEFAULT 0,
    WidoczneDlaKlienta BIT NOT NULL DEFAULT 1,
    Aktywne BIT NOT NULL DEFAULT 1
);

CREATE TABLE dbo.StatusFormularza
(
    Id INTEGER PRIMARY KEY,
    Nazwa TEXT,
    ZamykaFormularz BIT NOT NULL DEFAULT 0
);

CREATE TABLE dbo.FormularzWypelniony
(
    Id INTEGER PRIMARY KEY,
    FormularzId BIGINT NOT NULL,
    AutorId BIGINT NOT NULL,
    Status BIGINT NOT NULL,
    DataDodania DATETIME NOT NULL,
    DataAktualizacji DATETIME NOT NULL,
    Archiwalny BIT NOT NULL DEFAULT 0
);

CREATE TABLE dbo.FormularzWypelnionyPole
(
    Id INTEGER PRIMARY KEY,
    FormularzWypelnionyId BIGINT NOT NULL,
    FormularzPoleId BIGINT NOT NULL,
    Wartosc TEXT
);
