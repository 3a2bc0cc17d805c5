namespace EvroTec.Hurt.Model.Enums
{
    /// <summary>
    /// Miejsce na widoku koszyka, w którym pokazywane jest dodatkowe pole (pola grupuje się według tego miejsca).
    /// </summary>
    public enum PozycjaNaWidokuKoszyka
    {
    }
}
