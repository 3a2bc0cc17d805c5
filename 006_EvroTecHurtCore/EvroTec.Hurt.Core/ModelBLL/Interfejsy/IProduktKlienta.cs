namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Produkt widziany przez konkretnego klienta.
    /// </summary>
    public interface IProduktKlienta
    {
    }
}
