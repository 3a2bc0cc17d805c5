using System.Collections.Generic;
using ServiceStack.DataAnnotations;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs.File;

namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Produkt z bazy, wspólny dla wszystkich klientów.
    /// </summary>
    [Alias("Produkt")]
    public class ProduktBazowy : Produkt, IProduktBazowy
    {
        /// <summary> Id produktu bazowego (wiersza tabeli Produkt), wspólne dla produktów klientów </summary>
        public long bazoweID { get; set; }

        public IList<JednostkaProduktu> Jednostki { get; set; }

        public JednostkaProduktu JednostkaPodstawowa { get; set; }

        /// <summary> Id cech produktu </summary>
        public HashSet<long> IdCechPRoduktu { get; set; } = new HashSet<long>();

        /// <summary> Ceny produktu wg Id poziomu cenowego. </summary>
        public Dictionary<int, CenaPoziomu> CenyPoziomy { get; set; }

        public IList<KategoriaProduktu> Kategorie { get; set; }

        public HashSet<long> KategorieId { get; set; }

        /// <summary> Id produktów - zamienników </summary>
        public HashSet<long> Zamienniki { get; set; }

        public FileDto ZdjecieGlowne { get; set; }

        public List<FileDto> Zdjecia { get; set; }
    }
}
