using EvroTec.Hurt.Core.ModelBLL.Interfejsy;

namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Produkt z bazy, wspólny dla wszystkich klientów.
    /// </summary>
    public class ProduktBazowy : IProduktBazowy
    {
        /// <summary> Id produktu bazowego (wiersza tabeli Produkt), wspólne dla produktów klientów </summary>
        public long bazoweID { get; set; }
    }
}
