using System.Collections.Generic;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;

namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Sprawdzanie konfiguracji modułów zbudowanych z zadań.
    /// </summary>
    public interface ITestyKonfiguracji
    {
        /// <summary> Błędy modułu: brakujące wymagane wartości pól i wartości wybrane ze słowników, których już nie ma. Moduł z błędami jest wyłączany. </summary>
        (List<string> BrakujaceWartosci, List<string> NiepoprawneWartosci) SprawdzPoprawnoscModulu(ModulStworzonyNaPodstawieZadania modul);
    }
}
