using EvroTec.Hurt.Model.TypeConverter;

namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Pozycja dokumentu (dokumentu z ERP lub zamówienia)
    /// </summary>
    public interface IPozycjaDokumentuBll
    {
        long DokumentId { get; }

        long ProduktId { get; }

        long ProduktIdBazowy { get; }

        WartoscLiczbowa PozycjaDokumentuIlosc { get; }

        long? JednostkaMiary { get; }

        ProduktBazowy ProduktBazowy { get; }
    }
}
