namespace EvroTec.Hurt.Core.BLL.ZadaniaDlaZamowienia
{
    /// <summary>
    /// Zadanie wykonywane na całym zamówieniu.
    /// </summary>
    public abstract class ZadaniaCalegoZamowienia
    {
    }
}
