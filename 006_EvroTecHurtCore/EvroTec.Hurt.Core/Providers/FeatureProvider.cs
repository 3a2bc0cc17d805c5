/*
 * Reads and inserts features in the Cecha table with raw SQL, mapping Polish column names onto
 * FeatureDto through the aliases in one shared SELECT. GetFeatures loads every feature and filters
 * in memory. AddFeatures gives each new feature the next free negative Id, below both zero and the
 * lowest existing Id, and writes it as visible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceStack.OrmLite;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs.Feature;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Providers
{
    /// <summary>
    /// Cechy (tabela Cecha: Id, Nazwa, AtrybutId, Widoczna); cechy z ERP mają Id dodatnie, dodane na platformie ujemne.
    /// </summary>
    public class FeatureProvider : IFeatureProvider
    {
        /// <summary>
        /// The aliases must match FeatureDto property names for OrmLite to fill Name, AttributeId
        /// and Visible.
        /// </summary>
        private const string Kolumny = "SELECT Id, Nazwa AS Name, AtrybutId AS AttributeId, Widoczna AS Visible FROM Cecha";

        private readonly IDaneDostep daneDostep;

        public FeatureProvider(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        public FeatureDto[] GetAllFeatures(int languageId)
        {
            // Ordering by Id puts negative platform-added features before positive ones.
            return daneDostep.DbORM.SqlList<FeatureDto>(Kolumny + " ORDER BY Id").ToArray();
        }

        /// <summary> Cechy atrybutu spośród podanych (tylko widoczne, gdy onlyVisible). </summary>
        public FeatureDto[] GetFeatures(int languageId, long[] featureIds, int attributeId, bool onlyVisible, bool withDescription)
        {
            // featureIds must not be null. When onlyVisible is false, the visibility condition
            // passes for every feature.
            return GetAllFeatures(languageId)
                .Where(x => x.AttributeId == attributeId && featureIds.Contains(x.Id) && (x.Visible || !onlyVisible))
                .ToArray();
        }

        /// <summary> Dodaje cechy i zwraca je z nadanymi Id. </summary>
        public FeatureDto[] AddFeatures(FeatureDto[] features)
        {
            foreach (var cecha in features)
            {
                // The inner MIN finds the lowest Id, IFNULL turns an empty table into 0, and the
                // outer MIN caps the result at 0 before subtracting 1. For example, a lowest Id of
                // 15 gives -1, -4 gives -5, and an empty table gives -1. Because the query runs
                // again after each insert, features in one call get consecutive Ids such as -1 and
                // -2.
                cecha.Id = daneDostep.DbORM.SqlScalar<long>("SELECT MIN(IFNULL(MIN(Id), 0), 0) - 1 FROM Cecha");
                // Set to true so the returned DTO matches the literal 1 written to Widoczna.
                cecha.Visible = true;
                daneDostep.DbORM.ExecuteSql("INSERT INTO Cecha (Id, Nazwa, AtrybutId, Widoczna) VALUES (@Id, @Name, @AttributeId, 1)",
                    new { cecha.Id, cecha.Name, cecha.AttributeId });
            }
            // Returns the caller's own array, with Id and Visible filled in on its elements.
            return features;
        }

        #region Niewołane przez zadania tego wydania

        /// <summary>
        /// The lookups by attribute Id throw NotSupportedException.
        /// </summary>
        Dictionary<string, string> IFeatureProvider.GetFeaturesDictionaryByAttributeId(long attributeId, IKlient client, List<string> keyFilter, string valueFilter) => throw new NotSupportedException();
        Cecha[] IFeatureProvider.GetFeaturesByAttributeId(long attributeId, IKlient client) => throw new NotSupportedException();

        #endregion
    }
}
