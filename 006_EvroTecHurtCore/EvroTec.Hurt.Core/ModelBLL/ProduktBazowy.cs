using EvroTec.Hurt.Core.ModelBLL.Interfejsy;

namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Produkt z bazy, wspólny dla wszystkich klientów.
    /// </summary>
    public class ProduktBazowy : IProduktBazowy
    {
    }
}
