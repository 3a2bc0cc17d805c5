using System;
using System.Collections.Generic;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;

namespace EvroTec.Hurt.Core.Komponenty.Interfejsy
{
    /// <summary>
    /// Sprawdzanie, czy wartości pól modułu wybrane ze słowników nadal w nich istnieją
    /// </summary>
    public interface ISprawdzanieWybranychWartosciPolModulu
    {
        List<string> SprawdzIZwrocListeBledow<TSlownik>(ModulStworzonyNaPodstawieZadania modul)
            where TSlownik : PobieranieSlownika;

        void SprawdzIRzucWyjatek<TModul, TSlownik>(TModul modul, Func<string, Exception> delegatZwracajacyWyjatek = null)
            where TModul : ModulStworzonyNaPodstawieZadania
            where TSlownik : PobieranieSlownika;
    }
}
