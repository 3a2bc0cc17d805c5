using System;
using EvroTec.Hurt.Core.BLL.Interfejsy.WarunkiKoszyka;
using EvroTec.Hurt.Core.BLL.RegulyKoszyka.KlasyBazowe;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Reguła koszyka działająca na pozycji koszyka.
    /// </summary>
    public abstract class RegulaPozycjiKoszyka : RegulaKoszyka
    {
        public override Type TypWarunkow => typeof(IWarunekRegulyPozycjiKoszyka);

        public bool CzySpelniaKryteria(KoszykPozycje pozycja, IKoszykiBLL koszyk, IKlient zadajacy)
        {
            return SpelniaWarunki<IWarunekRegulyPozycjiKoszyka>(x => x.SpelniaWarunek(pozycja, koszyk, zadajacy), null);
        }

        /// <summary> Działanie reguły na pozycji; false blokuje finalizację koszyka. </summary>
        public abstract bool Wykonaj(KoszykPozycje pozycja, IKoszykiBLL koszyk, IKlient zadajacy);
    }
}
