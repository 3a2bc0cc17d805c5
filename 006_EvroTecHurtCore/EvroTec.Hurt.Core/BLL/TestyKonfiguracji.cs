/*
 * Runs two checks on one module built from a task and returns both error lists together as a
 * tuple: required fields left empty, and values picked from dictionaries that are no longer in
 * them.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Core.Komponenty.Interfejsy;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;

namespace EvroTec.Hurt.Core.BLL
{
    /// <summary>
    /// Sprawdzanie modułów zbudowanych z zadań: wymagane pola bez wartości i wartości wybrane ze słowników, których w słowniku już nie ma.
    /// </summary>
    public class TestyKonfiguracji : ITestyKonfiguracji
    {
        /// <summary>
        /// Both checkers come from the constructor and are used as given.
        /// </summary>
        private readonly ISprawdzanieWymaganychPolModulu sprawdzanieWymaganychPol;
        private readonly ISprawdzanieWybranychWartosciPolModulu sprawdzanieWybranychWartosci;

        public TestyKonfiguracji(ISprawdzanieWymaganychPolModulu sprawdzanieWymaganychPol, ISprawdzanieWybranychWartosciPolModulu sprawdzanieWybranychWartosci)
        {
            this.sprawdzanieWymaganychPol = sprawdzanieWymaganychPol;
            this.sprawdzanieWybranychWartosci = sprawdzanieWybranychWartosci;
        }

        public (List<string> BrakujaceWartosci, List<string> NiepoprawneWartosci) SprawdzPoprawnoscModulu(ModulStworzonyNaPodstawieZadania modul)
        {
            // Both checkers run on every call, required fields first; the second gets
            // PobieranieSlownika as its type argument, the attribute that marks dictionary-chosen
            // properties.
            return (sprawdzanieWymaganychPol.SprawdzIZwrocListeBledow(modul),
                sprawdzanieWybranychWartosci.SprawdzIZwrocListeBledow<PobieranieSlownika>(modul));
        }
    }
}
