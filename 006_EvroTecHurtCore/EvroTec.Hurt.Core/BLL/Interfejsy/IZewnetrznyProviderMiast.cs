using System.Collections.Generic;

namespace EvroTec.Hurt.Core.BLL.Interfejsy
{
    /// <summary>
    /// Zewnętrzne źródło listy miast dla kodu pocztowego w kraju.
    /// </summary>
    public interface IZewnetrznyProviderMiast
    {
        /// <summary> Miasta (nazwa - wartość) dla kodu pocztowego i symbolu kraju. </summary>
        Dictionary<string, object> PobierzListeMiast(string kodPocztowy, string symbolKraju);
    }
}
