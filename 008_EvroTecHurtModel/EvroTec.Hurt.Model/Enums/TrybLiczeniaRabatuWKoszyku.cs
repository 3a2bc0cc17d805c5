namespace EvroTec.Hurt.Model.Enums
{
    /// <summary> Jak rabat dodatkowy działa na rabat pozycji koszyka. </summary>
    public enum TrybLiczeniaRabatuWKoszyku
    {
        Nadpisz
    }
}
