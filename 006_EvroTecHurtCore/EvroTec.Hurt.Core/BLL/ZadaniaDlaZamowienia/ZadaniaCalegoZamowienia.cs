using System.Collections.Generic;
using EvroTec.Hurt.Core.BLL.RegulyKoszyka.KlasyBazowe;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.BLL.ZadaniaDlaZamowienia
{
    /// <summary>
    /// Zadanie wykonywane na całym zamówieniu: reguła koszyka uruchamiana na zamówieniu utworzonym z koszyka.
    /// </summary>
    public abstract class ZadaniaCalegoZamowienia : RegulaKoszyka
    {
        public abstract void WykonajZadanie(Zamowienie zamowienie, IKoszykiBLL koszyk, List<ZamowieniaProduktyBLL> pozycjeZamowienia, IKlient zadajacy);
    }
}
