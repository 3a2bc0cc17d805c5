/*
 * Declares lookups of Cecha records by attribute id for a client, both as entities and as a
 * filtered string dictionary. It also declares FeatureDto reads and inserts scoped by a language
 * id.
 */
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Contracts.DTOs.Feature;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IFeatureProvider
    {
        Dictionary<string, string> GetFeaturesDictionaryByAttributeId(long attributeId, IKlient client, List<string> keyFilter, string valueFilter);

        Cecha[] GetFeaturesByAttributeId(long attributeId, IKlient client);

        FeatureDto[] GetAllFeatures(int languageId);

        /// <summary>
        /// Filters by feature ids, one attribute id and two flags together. Here attributeId is an
        /// int, while the Cecha lookups above take it as a long.
        /// </summary>
        FeatureDto[] GetFeatures(int languageId, long[] featureIds, int attributeId, bool onlyVisible, bool withDescription);

        /// <summary> Dodaje cechy i zwraca je z nadanymi Id. </summary>
        FeatureDto[] AddFeatures(FeatureDto[] features);
    }
}
