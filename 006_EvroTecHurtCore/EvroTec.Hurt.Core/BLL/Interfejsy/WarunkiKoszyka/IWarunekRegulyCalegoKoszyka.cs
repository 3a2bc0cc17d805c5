using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.BLL.Interfejsy.WarunkiKoszyka
{
    /// <summary>
    /// Warunek reguły koszyka sprawdzany na całym koszyku.
    /// </summary>
    public interface IWarunekRegulyCalegoKoszyka
    {
        bool SpelniaWarunek(IKoszykiBLL koszyk, IKlient zadajacy);
    }
}
