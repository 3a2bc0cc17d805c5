namespace EvroTec.Hurt.Core.Komponenty.Selektory
{
    /// <summary>
    /// Kolejność ilości i produktu w składniku zestawu, np. "2*SKU" lub "SKU*2"
    /// </summary>
    public enum SkladniaZestawu
    {
        IloscRazyProdukt,
        ProduktRazyIlosc
    }
}
