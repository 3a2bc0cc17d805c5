/*
 * Plain data holder for one ERP document line in the logic layer, with no behaviour of its own.
 */
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Model.TypeConverter;

namespace EvroTec.Hurt.Core
{
    /// <summary>
    /// Pozycja dokumentu z ERP w warstwie logiki.
    /// </summary>
    public class DokumentyPozycje : IPozycjaDokumentuBll
    {
        public long DokumentId { get; set; }

        public long ProduktId { get; set; }

        public long ProduktIdBazowy { get; set; }

        /// <summary>
        /// The quantity is held as a WartoscLiczbowa, not as a bare number.
        /// </summary>
        public WartoscLiczbowa PozycjaDokumentuIlosc { get; set; }

        /// <summary>
        /// Nullable, so a line may have no unit of measure.
        /// </summary>
        public long? JednostkaMiary { get; set; }

        public ProduktBazowy ProduktBazowy { get; set; }
    }
}
