using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.BLL.Interfejsy.WarunkiKoszyka
{
    /// <summary>
    /// Warunek zadania uruchamianego po zapisaniu zamówienia.
    /// </summary>
    public interface ISavedOrderCondition
    {
        /// <summary> Odwrócenie wyniku warunku. </summary>
        bool ReverseCondition { get; }

        bool OrderMeetsCondition(Zamowienie order, IKlient user);
    }
}
