using System.Collections.Generic;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Maile
{
    public abstract partial class SzablonMailaBaza
    {
        /// <summary> Odbiorcy, do których nowy szablon jest wysyłany, zanim administrator go ustawi; domyślnie żaden. </summary>
        protected virtual HashSet<TypyPowiadomienia> PowiadomieniaDomyslnieAktywne => new HashSet<TypyPowiadomienia>();
    }
}
