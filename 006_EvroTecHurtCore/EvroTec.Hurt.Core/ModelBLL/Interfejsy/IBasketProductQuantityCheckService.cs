namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Poprawianie ilości produktu dodawanej do koszyka
    /// </summary>
    public interface IBasketProductQuantityCheckService
    {
        decimal SprawdzIlosc(IProduktKlienta produkt, long jednostka, decimal ilosc);
    }
}
