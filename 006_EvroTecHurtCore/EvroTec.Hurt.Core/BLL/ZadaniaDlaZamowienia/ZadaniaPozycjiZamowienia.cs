/*
 * Base for tasks run on an order line created from a cart line: CzySpelniaKryteria reports whether
 * the task applies to that pair of lines, and Wykonaj acts on it.
 */
using EvroTec.Hurt.Core.BLL.RegulyKoszyka.KlasyBazowe;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.BLL.ZadaniaDlaZamowienia
{
    /// <summary>
    /// Zadanie wykonywane na pozycji zamówienia tworzonej z pozycji koszyka.
    /// </summary>
    public abstract class ZadaniaPozycjiZamowienia : RegulaKoszyka
    {
        public abstract bool CzySpelniaKryteria(KoszykPozycje koszykPozycja, ZamowieniaProduktyBLL pozycjaZamowienia, IKlient zadajacy);

        public abstract void Wykonaj(KoszykPozycje koszykPozycja, ZamowieniaProduktyBLL pozycjaZamowienia, IKlient zadajacy);
    }
}
