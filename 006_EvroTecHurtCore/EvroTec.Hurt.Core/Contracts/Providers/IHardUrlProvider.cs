/*
 * Declares URL resolution and history for objects identified by a TypeOfUrlObject, an id and a
 * language. It covers turning a URL into object type, id and actual URL, and reading HardUrl
 * records. It also covers recording URL history in three nesting shapes, mapping a CLR Type to a
 * TypeOfUrlObject, and clearing cached data.
 */
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IHardUrlProvider
    {
        /// <summary>
        /// The three results come back through out parameters alongside the bool return value.
        /// </summary>
        bool GetBaseInformationFromUrl(string url, int languageId, out TypeOfUrlObject objectType, out long objectId, out string actualUrl);

        HardUrl GetHardUrl(TypeOfUrlObject objectType, long objectId, int languageId);

        void AddUrlHistory(TypeOfUrlObject objectType, int languageId, Dictionary<long, string> objectIds);

        /// <summary>
        /// The outer key is the language id, then the object type, then the object id mapped to a
        /// URL string. The other two overloads cover one language, or one language and one type.
        /// </summary>
        void AddUrlHistory(Dictionary<int, Dictionary<TypeOfUrlObject, Dictionary<long, string>>> urlsByLanguage);

        TypeOfUrlObject GetObjectTypeUsingType(Type type);

        void AddUrlHistory(int languageId, Dictionary<TypeOfUrlObject, Dictionary<long, string>> objects);
        List<HardUrl> GetHardUrls(TypeOfUrlObject objectType, long objectId, int languageId);
        Dictionary<int, string> GetUrlsForAllLanguages(long objectId, TypeOfUrlObject objectType);
        void CleanCachedData();
    }
}
