using System.Collections.Generic;
using EvroTec.Hurt.Model.Contracts.DTOs;

namespace EvroTec.Hurt.Model.Interfaces
{
    public interface IConfigBLL
    {
        /// <summary> Id języka domyślnego platformy. </summary>
        int JezykIDDomyslny { get; }

        Dictionary<int, LanguageDto> JezykiWSystemie { get; }

        /// <summary> Do ilu miejsc po separatorze pokazywać rabat klienta </summary>
        int RabatZaokraglacDoIluMiejsc { get; }
    }
}
