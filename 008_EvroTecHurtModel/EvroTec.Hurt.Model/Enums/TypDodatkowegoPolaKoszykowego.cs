namespace EvroTec.Hurt.Model.Enums
{
    /// <summary>
    /// Rodzaj kontrolki dodatkowego pola koszyka.
    /// </summary>
    public enum TypDodatkowegoPolaKoszykowego
    {
        SelektorWielokrotny,
        SelektorTakNie,
        SelektorDaty,
        SposobDostawy
    }
}
