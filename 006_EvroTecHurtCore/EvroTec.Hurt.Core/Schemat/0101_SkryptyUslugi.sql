-- Tabele usług, które wołają skrypty aktualizacyjne C#.

-- Moduły platformy, akcje na produktach klienta, reguły punktowe i koszyka z warunkami (przenoszone z Zadanie przez
-- s61_005, s61_006, s61_010, s61_011). Id INT (skrypty czytają je jako Int32); Typ: nazwa typu obiektu;
-- RegulaId: reguła warunku; Parametry: cały obiekt w JSV.
CREATE TABLE dbo.ModulPlatformy (Id INT PRIMARY KEY, Typ TEXT, Kolejnosc INT, Komentarz TEXT, Aktywny BIT, RegulaId INT, Parametry TEXT);
CREATE TABLE dbo.AkcjeNaProduktachKlienta (Id INT PRIMARY KEY, Typ TEXT, Kolejnosc INT, Komentarz TEXT, Aktywny BIT, RegulaId INT, Parametry TEXT);
CREATE TABLE dbo.RegulaPunktowa (Id INT PRIMARY KEY, Typ TEXT, Kolejnosc INT, Komentarz TEXT, Aktywny BIT, RegulaId INT, Parametry TEXT);
CREATE TABLE dbo.WarunekRegulyPunktowej (Id INT PRIMARY KEY, Typ TEXT, Kolejnosc INT, Komentarz TEXT, Aktywny BIT, RegulaId INT, Parametry TEXT);
CREATE TABLE dbo.RegulaKoszyka (Id INT PRIMARY KEY, Typ TEXT, Kolejnosc INT, Komentarz TEXT, Aktywny BIT, RegulaId INT, Parametry TEXT);
CREATE TABLE dbo.WarunekRegulyKoszyka (Id INT PRIMARY KEY, Typ TEXT, Kolejnosc INT, Komentarz TEXT, Aktywny BIT, RegulaId INT, Parametry TEXT);

-- Raporty SQL (s57_011) i strony (witryny) platformy.
CREATE TABLE dbo.Raport (Id INTEGER PRIMARY KEY, Nazwa TEXT, ZapytanieSql TEXT, Aktywny BIT NOT NULL DEFAULT 1, Systemowy BIT NOT NULL DEFAULT 0);
CREATE TABLE dbo.Strona (Id INTEGER PRIMARY KEY, Nazwa TEXT);

-- Wartość zastępcza pola formularza wypełnionego (pokazywana, gdy wybranego dokumentu już nie ma; s57_002, s58_015, s59_024).
ALTER TABLE dbo.FormularzWypelnionyPole ADD COLUMN FallbackValue TEXT;
