/*
 * Lists the providers from IModulyDynamiczne.DostepneProvidery. WygenerujSlownik maps each tuple's
 * Item3 to its Item1. GetDictionary maps the text of Item1 back to Item3.
 */
using System.Collections.Generic;
using System.Linq;

using EvroTec.Hurt.Core.FunkcjonalnosciModulowe.Interface;
using EvroTec.Hurt.Model.Slowniki;
using EvroTec.Hurt.Model48.Dependency;

namespace EvroTec.Hurt.Core.Helper;

public class SlownikSposobowWczytywaniaKoszyka : SlownikBazowy
{
    protected override Dictionary<string, object> WygenerujSlownik
    {
        get
        {
            var providerSystemu = Resolver.Resolve<IModulyDynamiczne>();
            var slownik = new Dictionary<string, object>();
            foreach (var provider in providerSystemu.DostepneProvidery)
            {
                // If two providers share an Item3, Add throws ArgumentException.
                slownik.Add(provider.Item3, provider.Item1);
            }

            return slownik;
        }
    }

    public override Dictionary<string, string> GetDictionary()
    {
        // Two entries whose Item1 gives equal text collide here, even when their Item3 keys
        // differ.
        return WygenerujSlownik.ToDictionary(x => x.Value.ToString(),
            x => x.Key);
    }
}
