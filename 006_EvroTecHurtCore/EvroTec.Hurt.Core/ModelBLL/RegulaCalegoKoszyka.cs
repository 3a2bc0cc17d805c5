using System;
using System.Collections.Generic;
using EvroTec.Hurt.Core.BLL.Interfejsy.WarunkiKoszyka;
using EvroTec.Hurt.Core.BLL.RegulyKoszyka.KlasyBazowe;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Reguła koszyka działająca na całym koszyku.
    /// </summary>
    public abstract class RegulaCalegoKoszyka : RegulaKoszyka
    {
        /// <summary> Typy warunków, których reguła nie sprawdza. </summary>
        public List<Type> WykluczoneWarunki { get; set; }

        public override Type TypWarunkow => typeof(IWarunekRegulyCalegoKoszyka);

        public bool CzySpelniaKryteria(IKoszykiBLL koszyk, IKlient zadajacy, List<Type> typyWarunkowDoPominiecia = null)
        {
            return SpelniaWarunki<IWarunekRegulyCalegoKoszyka>(x => x.SpelniaWarunek(koszyk, zadajacy), typyWarunkowDoPominiecia);
        }

        /// <summary> Działanie reguły na koszyku; false blokuje finalizację koszyka. </summary>
        public abstract bool Wykonaj(IKoszykiBLL koszyk, IKlient zadajacy);

        /// <summary> Grupa, w której reguła jest pokazywana w panelu administracyjnym. </summary>
        public virtual GrupaRegulyKoszyka GrupaReguly => GrupaRegulyKoszyka.Pozostale;
    }
}
