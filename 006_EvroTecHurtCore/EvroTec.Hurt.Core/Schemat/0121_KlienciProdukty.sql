-- Produkty ulubione klienta i produkty, o których dostępności klient chce być poinformowany (ClientProvider).
CREATE TABLE dbo.KlientProduktUlubiony
(
    KlientId BIGINT NOT NULL,
    ProduktId BIGINT NOT NULL,
    PRIMARY KEY (KlientId, ProduktId)
);

CREATE TABLE dbo.KlientProduktOczekiwany
(
    KlientId BIGINT NOT NULL,
    ProduktId BIGINT NOT NULL,
    PRIMARY KEY (KlientId, ProduktId)
);
