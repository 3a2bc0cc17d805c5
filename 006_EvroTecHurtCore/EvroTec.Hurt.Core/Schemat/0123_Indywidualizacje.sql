-- Indywidualizacje produktów (IndividualizationDto; typy jako nazwy wartości enumów) i wartości wybrane dla pozycji koszyka
-- (Wartosc: zbiór tekstów w JSV), które czyta i zapisuje IndividualizationProvider.
CREATE TABLE dbo.Indywidualizacja
(
    Id INTEGER PRIMARY KEY,
    Name TEXT,
    Description TEXT,
    IndividualizationType TEXT,
    WayOfIndividualization TEXT,
    AttributeId INT,
    Required BIT NOT NULL DEFAULT 0,
    Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE dbo.KoszykPozycjaIndywidualizacja
(
    BasketItemId BIGINT NOT NULL,
    IndywidualizacjaID INT NOT NULL,
    Wartosc TEXT,
    PRIMARY KEY (BasketItemId, IndywidualizacjaID)
);
