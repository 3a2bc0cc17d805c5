namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Produkt z bazy, wspólny dla wszystkich klientów.
    /// </summary>
    public interface IProduktBazowy
    {
        long Id { get; }

        decimal IloscMinimalna { get; }
    }
}
