-- Ustawienia szablonów powiadomień zapisane przez administratora: Id = nazwa klasy szablonu, ParametryDynamiczne = wartości pól (JSON).
CREATE TABLE dbo.UstawieniePowiadomienia
(
    Id TEXT PRIMARY KEY,
    ParametryDynamiczne TEXT
);
