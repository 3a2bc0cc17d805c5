using System.Collections.Generic;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Zamówienia złożone na platformie.
    /// </summary>
    public interface IZamowieniaDostep
    {
        /// <summary> Zapisuje zamówienie z pozycjami i zwraca jego Id. </summary>
        long AktualizujZamowienia(Zamowienie zamowienie, List<ZamowieniaProduktyBLL> pozycje);

        string GenerujNumerZamowienia(IKlient klient, int rok);
    }
}
