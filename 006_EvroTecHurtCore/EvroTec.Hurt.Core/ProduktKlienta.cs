using System.Collections.Generic;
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

        /// <summary> Dopuszczalne wartości indywidualizacji (Id indywidualizacji - wartości, np. Id cech) </summary>
        public Dictionary<int, string[]> IndividualizationLimit { get; set; }
    }
}
