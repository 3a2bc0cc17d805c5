using System.Collections.Generic;
using EvroTec.Hurt.Core.Komponenty.Selektory;

namespace EvroTec.Hurt.Core.Komponenty.Interfejsy
{
    /// <summary>
    /// Rozbijanie opisu zestawu na klucze składników i ich ilości
    /// </summary>
    public interface ISkladnikiZestawu
    {
        Dictionary<string, decimal> PobierzSkladnikiZestawu(string zestaw, SkladniaZestawu skladniaZestawu, char separatorIlosci = '*', char separatorSkladnikow = ';');
    }
}
