using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Contracts.BusinessLogic
{
    /// <summary>
    /// Rabaty klienta.
    /// </summary>
    public interface IDiscount
    {
        /// <summary> Czyści wyliczone gradacje klienta, bo zmieniła się zawartość jego koszyka. </summary>
        void WyczyscGradacjePoZmianieKoszyka(IKlient klient);
    }
}
