using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Klienci platformy.
    /// </summary>
    public interface IKlienciDostep
    {
        /// <summary> Czy jednostki miary pokazywać klientowi w odwrotnej kolejności. </summary>
        bool OdwrotnaKolejnoscSortowaniaJednostek(IKlient klient);
    }
}
