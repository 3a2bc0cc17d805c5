/*
 * Lists the towns TNT knows for a postcode and country, returned as a dictionary whose keys and
 * values are both the town name. Results are cached under a key built from the country and
 * postcode, so repeated lookups go through _cache.
 */
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model48;

namespace EvroTec.Hurt.Core.BLL.ZewnetrzneProvideryMiast;

[FriendlyName("TNT")]
public class TNTZewnetrznyProviderMiast : KlasyBazowe.TNT_KlasaBazowa, IZewnetrznyProviderMiast
{
    private readonly ICacheBll _cache = Dependency.Resolver.Resolve<ICacheBll>();
    
    public TNTZewnetrznyProviderMiast()
    {
    }

    public TNTZewnetrznyProviderMiast(IZewnetrznePolaczenie zewnetrznePolaczenie) : base(zewnetrznePolaczenie)
    {

    }

    public Dictionary<string, object> PobierzListeMiast(string kodPocztowy, string symbolKraju)
    {
        // Missing credentials or a blank input return an empty dictionary before the cache or TNT
        // is touched.
        if (!ZewnetrznePolaczenie.UstawionoDaneDoPolaczenia() || string.IsNullOrWhiteSpace(kodPocztowy) || string.IsNullOrWhiteSpace(symbolKraju))
        {
            return new Dictionary<string, object>();
        }

        // Example: country PL with postcode 00-001 gives the key "PL-00-001".
        var key = symbolKraju + "-" + kodPocztowy;
        
        return _cache.PobierzObiekt(() =>
        {
            var requestBody = ZbudujXmlaZAdresem(symbolKraju, null, kodPocztowy);
            var odpowiedz = ZewnetrznePolaczenie.WykonajRequest(requestBody);
            var miasta = DeserializujOdpowiedz<SearchResults>(odpowiedz);

            // The HashSet removes repeated town names first, because ToDictionary throws on
            // duplicate keys. A null response gives an empty dictionary.
            return miasta?.SearchResult.Select(x => x.SearchTown).ToHashSet().
                ToDictionary(x => x, x => (object)x) ?? new Dictionary<string, object>();
        }, key);
    }
}
