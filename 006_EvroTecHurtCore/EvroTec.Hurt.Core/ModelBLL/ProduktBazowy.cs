using System.Collections.Generic;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;

namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Produkt z bazy, wspólny dla wszystkich klientów.
    /// </summary>
    public class ProduktBazowy : Produkt, IProduktBazowy
    {
        /// <summary> Id produktu bazowego (wiersza tabeli Produkt), wspólne dla produktów klientów </summary>
        public long bazoweID { get; set; }

        public IList<JednostkaProduktu> Jednostki { get; set; }

        public JednostkaProduktu JednostkaPodstawowa { get; set; }
    }
}
