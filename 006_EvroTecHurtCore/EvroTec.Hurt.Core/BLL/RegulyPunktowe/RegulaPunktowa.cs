using System;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.BLL.RegulyPunktowe
{
    /// <summary>
    /// Reguła punktowa zbudowana z zadania (TypZadania REGUŁA_PUNKTOWA); jej warunki to zadania REGUŁA_PUNKTOWA_WARUNEK z ParentId reguły.
    /// </summary>
    public abstract class RegulaPunktowa : ModulPosiadajacyWarunki, IZadaniePojemnikModulu<Zadanie_RegulaPunktowa>, IZadanie_PojemnikModulu
    {
        public Type Zadanie_PojemnikDlaModulu => typeof(Zadanie_RegulaPunktowa);
    }
}
