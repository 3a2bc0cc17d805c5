/*
 * Declares lookups that return string-keyed dictionaries. They cover documents, a given Type with
 * a SlownikTyp, the dictionary-typed properties of a generic T, and the parent clients a
 * subaccount may use, which is keyed by long instead. It also declares a filter over such a
 * dictionary and removal of cached dictionaries per type.
 */
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Interfaces;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IDictionaryProvider
    {
        /// <summary>
        /// daysAge, types and statuses all default to null, so a caller may pass only the client.
        /// Types and statuses arrive as single strings, not lists.
        /// </summary>
        Dictionary<string, string> GetDocumentsDictionary(IKlient client, int? daysAge = null, string types = null, string statuses = null);
        Dictionary<string, string> GetDictionary(Type objectType, SlownikTyp dictionaryType, List<string> keyFilter = null, IKlient client = null);
        /// <summary>
        /// Takes key and value filters plus an optional list of excluded keys, and returns the same
        /// string-to-string shape, so its result can be filtered again.
        /// </summary>
        Dictionary<string, string> Filter(Dictionary<string, string> dictionary, List<string> keyFilter, string valueFilter, List<string> excludeKeyFilter = null);
        Dictionary<long, string> GetDictionaryAllowedParentClientsForSubaccount(Klient subkonto, IKlient klientAktualnieZalogowany);
        Dictionary<string, List<KeyValuePair<string, string>>> GetDictionariesForDictionaryFields<T>(IKlient aktualnyKlient, Dictionary<string, PropertyInfo> properties = null);
        /// <summary>
        /// The HashSet argument lets each Type appear at most once in a call.
        /// </summary>
        void RemoveCachedDictionariesForType(HashSet<Type> types);
    }
}
