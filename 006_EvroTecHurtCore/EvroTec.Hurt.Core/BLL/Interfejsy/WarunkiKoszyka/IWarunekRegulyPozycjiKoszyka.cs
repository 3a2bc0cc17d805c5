using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.BLL.Interfejsy.WarunkiKoszyka
{
    /// <summary>
    /// Warunek reguły koszyka sprawdzany na pozycji koszyka.
    /// </summary>
    public interface IWarunekRegulyPozycjiKoszyka
    {
        bool SpelniaWarunek(KoszykPozycje pozycja, IKoszykiBLL koszyk, IKlient zadajacy);
    }
}
