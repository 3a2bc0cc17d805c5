using System;
using System.Collections.Generic;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Interfaces
{
    public interface IConfigBLL
    {
        /// <summary> Id języka domyślnego platformy. </summary>
        int JezykIDDomyslny { get; }

        Dictionary<int, LanguageDto> JezykiWSystemie { get; }

        /// <summary> Do ilu miejsc po separatorze pokazywać rabat klienta </summary>
        int RabatZaokraglacDoIluMiejsc { get; }

        HashSet<Licencje> Licenses { get; }

        Dictionary<int, PoziomCenowy> SlownikPoziomowCenowych { get; set; }

        /// <summary> Zewnętrzne walidatory adresu: nazwa (FriendlyName) -> typ walidatora </summary>
        Dictionary<string, Type> ZewnetrzneWalidatoryAdresow { get; set; }

        List<ProviderPlatnosciOnline> ProvideryPlatnosciOnline { get; }

        /// <summary> Login do usługi TNT sprawdzającej adresy </summary>
        string TNTValidatorNazwaUzytkownika { get; }

        string TNTValidatorHaslo { get; }
    }
}
