namespace EvroTec.Hurt.Model.Enums
{
    /// <summary>
    /// Rodzaj zadania (wiersza tabeli Zadanie). Kod i skrypty aktualizacyjne z różnych wersji
    /// nazywają ten sam rodzaj różnie, dlatego nazwy tego samego rodzaju mają tę samą wartość.
    /// Pierwsza nazwa rodzaju to ta, którą zapisuje baza (i czytają skrypty).
    /// </summary>
    public enum TypZadania
    {
        RegulaKoszyka = 0,
        REGUŁA_KOSZYKA = RegulaKoszyka,

        WarunekRegulyKoszyka = 1,
        REGUŁA_KOSZYKA_WARUNEK = WarunekRegulyKoszyka,

        RegulaPunktowa = 2,
        REGUŁA_PUNKTOWA = RegulaPunktowa,

        WarunekRegulyPunktowej = 3,
        REGUŁA_PUNKTOWA_WARUNEK = WarunekRegulyPunktowej,
        WarunekReguliPunktow = WarunekRegulyPunktowej,
        WybraneProduktyPunkty = WarunekRegulyPunktowej,

        ModulSynchronizacji = 4,
        MODUŁ_SYNCHRONIZACJI = ModulSynchronizacji,
        ObslugaModulowSynchronizacji = ModulSynchronizacji,
        Synchronizacja = ModulSynchronizacji,

        ModulPlatformy = 5,
        MODUŁ_PLATFORMY_SPRZEDAŻY = ModulPlatformy,
        Planowane = ModulPlatformy,

        ActionOnClientProduct = 6,
        ACTION_ON_PRODUCT = ActionOnClientProduct,
        DzialajaceNaProduktachKlienta = ActionOnClientProduct
    }
}
