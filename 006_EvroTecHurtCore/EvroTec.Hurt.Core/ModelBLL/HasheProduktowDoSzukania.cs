namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Przygotowane do wyszukiwania wartości pól produktu.
    /// </summary>
    public class HasheProduktowDoSzukania
    {
    }
}
