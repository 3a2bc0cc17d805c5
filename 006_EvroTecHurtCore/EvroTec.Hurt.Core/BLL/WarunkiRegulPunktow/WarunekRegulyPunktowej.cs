using System;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.BLL.WarunkiRegulPunktow
{
    /// <summary>
    /// Warunek reguły punktowej zbudowany z zadania (TypZadania REGUŁA_PUNKTOWA_WARUNEK).
    /// </summary>
    public abstract class WarunekRegulyPunktowej : ModulStworzonyNaPodstawieZadania, IZadaniePojemnikModulu<Zadanie_WarunekRegulyPunktowej>, IZadanie_PojemnikModulu
    {
        /// <summary> Parametr dynamiczny: warunek działa odwrotnie. </summary>
        public bool OdwrocenieWarunku { get; set; }

        public Type Zadanie_PojemnikDlaModulu => typeof(Zadanie_WarunekRegulyPunktowej);
    }
}
