using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Contracts.DTOs.Individualizaction;

namespace EvroTec.Hurt.Core
{
    /// <summary>
    /// Produkt bazowy widziany przez konkretnego klienta.
    /// </summary>
    public class ProduktKlienta : ProduktBazowy, IProduktKlienta
    {
        public IndividualizationDto[] IndiwidualizacjeProduktu { get; set; }
    }
}
