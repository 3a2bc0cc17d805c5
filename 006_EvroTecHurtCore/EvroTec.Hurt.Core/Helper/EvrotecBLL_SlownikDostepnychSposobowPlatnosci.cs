/*
 * Builds two lookup tables for the online payment providers listed in the shared configuration.
 * WygenerujSlownik maps the text from Refleksja.PobierzInstancje.PobierzLadnaWartoscEnuma to the
 * enum's ToString name. GetDictionary maps the same pairs the other way round.
 */
using System.Collections.Generic;
using System.Linq;

using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Model.Helpers;
using EvroTec.Hurt.Model.Slowniki;
using Refleksja = EvroTec.Hurt.Model.Helpers.Refleksja;

namespace EvroTec.Hurt.Core.Helper;

public class SlownikDostepnychSposobowPlatnosci : SlownikBazowy
{
    protected override Dictionary<string, object> WygenerujSlownik
    {
        get
        {
            var slownik = BllBaza<EvrotecBllCalosc>.PobierzInstancje.Konfiguracja.ProvideryPlatnosciOnline;
            // A null provider list in configuration gives an empty table instead of an exception.
            if (slownik == null)
            {
                return new Dictionary<string, object>();
            }
            return slownik
                .ToDictionary(x => Refleksja.PobierzInstancje.PobierzLadnaWartoscEnuma(x, typeof(Model.Enums.ProviderPlatnosciOnline)),
                    x => (object)x.ToString());
        }
    }

    public override Dictionary<string, string> GetDictionary()
    {
        var slownik = BllBaza<EvrotecBllCalosc>.PobierzInstancje.Konfiguracja.ProvideryPlatnosciOnline;
        if (slownik == null)
        {
            return new Dictionary<string, string>();
        }
        // If a value appears twice in the configured list, ToDictionary throws ArgumentException,
        // both here and in WygenerujSlownik.
        return slownik
            .ToDictionary(x => x.ToString(),
                x => Refleksja.PobierzInstancje.PobierzLadnaWartoscEnuma(x, typeof(Model.Enums.ProviderPlatnosciOnline)));
    }
}
