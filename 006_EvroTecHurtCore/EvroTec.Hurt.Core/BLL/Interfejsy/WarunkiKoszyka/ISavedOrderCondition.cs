using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.BLL.Interfejsy.WarunkiKoszyka
{
    /// <summary>
    /// Warunek zadania wykonywanego po zapisaniu zamówienia (SavedOrderTask).
    /// </summary>
    public interface ISavedOrderCondition
    {
        /// <summary> Warunek działa odwrotnie. </summary>
        bool ReverseCondition { get; }

        bool OrderMeetsCondition(Zamowienie order, IKlient user);
    }
}
