-- Tłumaczenia fraz (TranslationProvider): frazy bazowe z Id wyliczonym z miejsca i treści frazy, tłumaczenia na języki,
-- oraz stare pola tłumaczeń (TlumaczeniePole), które przenosi skrypt s56_000.
CREATE TABLE dbo.TranslationBasePhrase
(
    Id BIGINT PRIMARY KEY,
    Phrase TEXT,
    PlaceOfThePhrase TEXT
);

CREATE TABLE dbo.TranslationPhrase
(
    PhraseId BIGINT NOT NULL,
    LanguageId INT NOT NULL,
    TranslationValue TEXT,
    PRIMARY KEY (PhraseId, LanguageId)
);

CREATE TABLE dbo.TlumaczeniePole
(
    Id BIGINT PRIMARY KEY,
    Domyslne TEXT,
    MiejsceFrazy TEXT,
    Nazwa TEXT
);
