/*
 * Fetches string dictionaries either from an API route URL or from a PobieranieSlownika
 * description filtered by key JSON.
 */
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Interfaces
{
    public interface IDictionaryHelper
    {
        Dictionary<string, string> GetDictionaryFromApiRoute(string url);
        Dictionary<string, string> GetApiDictionary(PobieranieSlownika dictionary, string keyFilterJson);
    }
}
