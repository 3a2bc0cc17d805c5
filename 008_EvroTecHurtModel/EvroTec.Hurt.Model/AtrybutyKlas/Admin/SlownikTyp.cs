namespace EvroTec.Hurt.Model.AtrybutyKlas.Admin
{
    /// <summary>
    /// Skąd pobierany jest słownik wartości pola
    /// </summary>
    public enum SlownikTyp
    {
        /// <summary> Klasa słownika (dziedzicząca po SlownikBazowy) </summary>
        ZKlasySlownika = 0,

        /// <summary> Wartości enuma </summary>
        ZEnuma = 1,

        /// <summary> Obiekty z bazy danych, wartością jest ich Id </summary>
        PobieranieDanychPoIds = 2,

        /// <summary> Propertisy typu obiektu </summary>
        PolaObiektu = 3,

        /// <summary> Trasa API zwracająca słownik </summary>
        ZApi = 4
    }
}
