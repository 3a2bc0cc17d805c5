namespace EvroTec.Hurt.Model.Enums
{
    /// <summary>
    /// Grupa ustawień
    /// </summary>
    public enum GrupaUstawien
    {
        Adres
    }
}
