using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy
{
    /// <summary>
    /// Moduł (reguła), do którego ZadaniaDostep dołącza warunki - moduły z zadań, których ParentId wskazuje na jego zadanie.
    /// </summary>
    public abstract class ModulPosiadajacyWarunki : ModulStworzonyNaPodstawieZadania
    {
        public IList<ModulStworzonyNaPodstawieZadania> Warunki { get; set; }

        /// <summary> Typ (interfejs), który muszą mieć warunki tego modułu. </summary>
        public abstract Type TypWarunkow { get; }
    }
}
