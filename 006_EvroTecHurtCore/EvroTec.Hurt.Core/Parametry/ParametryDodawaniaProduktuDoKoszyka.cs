namespace EvroTec.Hurt.Core.Parametry
{
    /// <summary>
    /// Parametry dodania produktu do koszyka.
    /// </summary>
    public class ParametryDodawaniaProduktuDoKoszyka
    {
    }
}
