/*
 * Validates configurations. One method returns the valid objects and hands back the invalid ones
 * through an out parameter. The other checks rules, with their conditions grouped by int rule id,
 * and outputs the rules and conditions to deactivate.
 */
#nullable enable

using EvroTec.Hurt.Model.Enums;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Interfaces
{
    public interface IWalidacjaProvider
    {
        T[] SprawdzIZwrocObiektyZPoprawnaKonfiguracja<T>(T[] obiektyDoSprawdzenia, out T[] niepoprawne) where T: IWalidacjaKonfiguracji;
        void WalidujRegulyIWarunki<TRegula, TWarunek>(TRegula[] reguly, Dictionary<int, List<TWarunek>> warunkiPoRegulaId, out List<TRegula> regulyDoDezaktywacji, out List<TWarunek> warunkiDoDezaktywacji) where TRegula : IWalidacjaKonfiguracji where TWarunek : IWalidacjaKonfiguracji;
    }
}
