using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.BLL
{
    /// <summary>
    /// Klienci platformy. Żadne ustawienie klienta w tym wydaniu nie odwraca kolejności jednostek miary,
    /// więc jednostki pokazywane są w kolejności produktu.
    /// </summary>
    public class KlienciDostep : IKlienciDostep
    {
        public bool OdwrotnaKolejnoscSortowaniaJednostek(IKlient klient)
        {
            return false;
        }
    }
}
