using EvroTec.Hurt.Model.Contracts.DTOs.Individualizaction;

namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Produkt widziany przez konkretnego klienta.
    /// </summary>
    public interface IProduktKlienta
    {
        IndividualizationDto[] IndiwidualizacjeProduktu { get; }
    }
}
