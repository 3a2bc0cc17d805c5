namespace EvroTec.Hurt.Model.Enums
{
    /// <summary>
    /// Rodzaj zadania (wiersza tabeli Zadanie). Kod i skrypty aktualizacyjne z różnych wersji
    /// nazywają ten sam rodzaj różnie, dlatego nazwy tego samego rodzaju mają tę samą wartość.
    /// </summary>
    public enum TypZadania
    {
        REGUŁA_KOSZYKA = 0,
        RegulaKoszyka = REGUŁA_KOSZYKA,

        REGUŁA_KOSZYKA_WARUNEK = 1,
        WarunekRegulyKoszyka = REGUŁA_KOSZYKA_WARUNEK,

        REGUŁA_PUNKTOWA = 2,
        RegulaPunktowa = REGUŁA_PUNKTOWA,

        REGUŁA_PUNKTOWA_WARUNEK = 3,
        WarunekRegulyPunktowej = REGUŁA_PUNKTOWA_WARUNEK,
        WarunekReguliPunktow = REGUŁA_PUNKTOWA_WARUNEK,
        WybraneProduktyPunkty = REGUŁA_PUNKTOWA_WARUNEK,

        MODUŁ_SYNCHRONIZACJI = 4,
        ModulSynchronizacji = MODUŁ_SYNCHRONIZACJI,
        ObslugaModulowSynchronizacji = MODUŁ_SYNCHRONIZACJI,
        Synchronizacja = MODUŁ_SYNCHRONIZACJI,

        MODUŁ_PLATFORMY_SPRZEDAŻY = 5,
        ModulPlatformy = MODUŁ_PLATFORMY_SPRZEDAŻY,
        Planowane = MODUŁ_PLATFORMY_SPRZEDAŻY,

        ACTION_ON_PRODUCT = 6,
        ActionOnClientProduct = ACTION_ON_PRODUCT,
        DzialajaceNaProduktachKlienta = ACTION_ON_PRODUCT
    }
}
