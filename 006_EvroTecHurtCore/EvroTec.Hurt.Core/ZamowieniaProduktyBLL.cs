namespace EvroTec.Hurt.Core
{
    /// <summary>
    /// Pozycja zamówienia w warstwie logiki.
    /// </summary>
    public class ZamowieniaProduktyBLL
    {
    }
}
