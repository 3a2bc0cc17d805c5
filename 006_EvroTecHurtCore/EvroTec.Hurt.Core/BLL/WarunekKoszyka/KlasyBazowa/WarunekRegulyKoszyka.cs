using System;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.BLL.WarunekKoszyka.KlasyBazowa
{
    /// <summary>
    /// Warunek reguły koszyka zbudowany z zadania (TypZadania REGUŁA_KOSZYKA_WARUNEK).
    /// </summary>
    public abstract class WarunekRegulyKoszyka : ModulStworzonyNaPodstawieZadania, IZadaniePojemnikModulu<Zadanie_WarunekRegulyKoszyka>, IZadanie_PojemnikModulu
    {
        /// <summary> Parametr dynamiczny: warunek działa odwrotnie. </summary>
        public bool OdwrocenieWarunku { get; set; }

        public Type Zadanie_PojemnikDlaModulu => typeof(Zadanie_WarunekRegulyKoszyka);
    }
}
