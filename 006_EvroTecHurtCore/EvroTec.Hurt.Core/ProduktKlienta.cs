using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs.Individualizaction;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core
{
    /// <summary>
    /// Produkt bazowy widziany przez konkretnego klienta.
    /// </summary>
    public class ProduktKlienta : ProduktBazowy, IProduktKlienta
    {
        public ProduktKlienta()
        {
        }

        /// <summary> Produkt bazowy dla klienta: dane produktu przepisane z produktu bazowego. </summary>
        public ProduktKlienta(ProduktBazowy produkt, IKlient klient)
        {
            foreach (var wlasciwosc in typeof(ProduktBazowy).GetProperties().Where(x => x.CanRead && x.CanWrite && x.GetIndexParameters().Length == 0))
            {
                wlasciwosc.SetValue(this, wlasciwosc.GetValue(produkt));
            }
            Klient = klient;
        }

        public IndividualizationDto[] IndiwidualizacjeProduktu { get; set; }

        /// <summary> Dopuszczalne wartości indywidualizacji (Id indywidualizacji - wartości, np. Id cech) </summary>
        public Dictionary<int, string[]> IndividualizationLimit { get; set; }

        public IKlient Klient { get; set; }

        public FlatCeny FlatCeny { get; set; }

        /// <summary> Łączny stan produktu w magazynach widocznych dla klienta. </summary>
        public decimal IloscLaczna { get; set; }

        public bool JestWUlubionych { get; set; }

        public ParametryDodawaniaDoKoszyka ParametryDodawaniaDoKoszyka { get; set; }

        public bool PosiadaCechy(long[] cechy)
        {
            return cechy != null && cechy.Any(IdCechPRoduktu.Contains);
        }
    }
}
