using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.BLL.Interfejsy.WarunkiKoszyka
{
    /// <summary>
    /// Warunek sprawdzany na całym zamówieniu (z koszyka, z którego powstało).
    /// </summary>
    public interface IWarunekRegulyCalegoZamowienia
    {
        bool ZamowienieSpelniaRegule(Zamowienie zamowienie, IKoszykiBLL koszyk, IKlient klient);
    }
}
