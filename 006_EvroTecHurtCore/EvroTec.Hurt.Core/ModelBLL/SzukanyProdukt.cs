namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Produkt znaleziony przez wyszukiwarkę produktów klienta.
    /// </summary>
    public class SzukanyProdukt
    {
    }
}
