/*
 * Builds a parameterized SQL WHERE fragment for queries on filled forms aliased as fw. Each With
 * call appends one condition and its values, and Where joins all conditions with AND. Parameter
 * names end in the current count of Parametry, so names stay unique across calls on the same
 * instance. Conditions accumulate, so one instance belongs to one query.
 */
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;

namespace EvroTec.Hurt.Core.Filters
{
    /// <summary>
    /// Warunki na formularze wypełnione (tabela FormularzWypelniony pod aliasem fw) zbierane jako fragment WHERE z parametrami.
    /// Pozostałe warunki kontraktu nie są wołane przez żadne zadanie tego wydania.
    /// </summary>
    public class FilterFormularzWypelnionyDb : IFilterFormularzWypelnionyDb
    {
        /// <summary>
        /// Conditions in call order. An empty list makes Where return an empty string, so the query
        /// gets no WHERE at all.
        /// </summary>
        private readonly List<string> warunki = new List<string>();

        /// <summary>
        /// Named values for the @ placeholders in the conditions. This dictionary must be passed
        /// along with the SQL built from Where.
        /// </summary>
        public Dictionary<string, object> Parametry { get; } = new Dictionary<string, object>();

        /// <summary> " WHERE ..." z zebranych warunków albo pusty tekst. </summary>
        public string Where => warunki.Count == 0 ? "" : " WHERE " + string.Join(" AND ", warunki);

        /// <summary>
        /// Keeps only filled forms whose FormularzId is one of the given template ids.
        /// </summary>
        public IFilterFormularzWypelnionyDb WithFormTemplateIds(params long[] formTemplateIds)
        {
            var nazwy = new List<string>();
            // A null array is handled the same way as an empty one.
            foreach (long id in formTemplateIds ?? new long[0])
            {
                // The suffix comes from the running parameter count. For example, if WithStatusId
                // already added status0, ids 7 and 9 become formularz1 and formularz2.
                string nazwa = "formularz" + Parametry.Count;
                Parametry[nazwa] = id;
                nazwy.Add("@" + nazwa);
            }
            // With no ids, the always-false 0 = 1 is added, so the query returns nothing instead
            // of failing on an empty IN ().
            warunki.Add(nazwy.Count == 0 ? "0 = 1" : $"fw.FormularzId IN ({string.Join(", ", nazwy)})");
            return this;
        }

        /// <summary> Formularze w podanym statusie; null nie zawęża. </summary>
        public IFilterFormularzWypelnionyDb WithStatusId(long? statusId)
        {
            // Unlike WithFormTemplateIds, a missing value adds nothing here rather than a false
            // condition.
            if (statusId.HasValue)
            {
                string nazwa = "status" + Parametry.Count;
                Parametry[nazwa] = statusId.Value;
                warunki.Add("fw.Status = @" + nazwa);
            }
            return this;
        }

        #region Niewołane przez zadania tego wydania

        IFilterFormularzWypelnionyDb IFilterFormularzWypelnionyDb.WithFilledFormIndex(int? filledFormIndex) => throw new NotSupportedException();
        IFilterFormularzWypelnionyDb IFilterFormularzWypelnionyDb.WithAssignedEmployeeId(long? assignedEmployeeId) => throw new NotSupportedException();
        IFilterFormularzWypelnionyDb IFilterFormularzWypelnionyDb.WithAuthorIds(long[] authorIds) => throw new NotSupportedException();
        IFilterFormularzWypelnionyDb IFilterFormularzWypelnionyDb.OnlyWithAssignedEmployees() => throw new NotSupportedException();
        IFilterFormularzWypelnionyDb IFilterFormularzWypelnionyDb.WithStatusesIds(long[] statusesIds) => throw new NotSupportedException();
        IFilterFormularzWypelnionyDb IFilterFormularzWypelnionyDb.WithProductsIds(long[] productsIds) => throw new NotSupportedException();
        IFilterFormularzWypelnionyDb IFilterFormularzWypelnionyDb.WithArchiveState(bool archive) => throw new NotSupportedException();
        IFilterFormularzWypelnionyDb IFilterFormularzWypelnionyDb.WithCreatedOnDateRange(DateTime startDate, DateTime endDate) => throw new NotSupportedException();
        IFilterFormularzWypelnionyDb IFilterFormularzWypelnionyDb.WithCreatedOnDateRange(string dateRange) => throw new NotSupportedException();
        IFilterFormularzWypelnionyDb IFilterFormularzWypelnionyDb.WithIds(params long[] filledFormTemplateIds) => throw new NotSupportedException();
        IFilterFormularzWypelnionyDb IFilterFormularzWypelnionyDb.WithDocumentId(long? documentId) => throw new NotSupportedException();
        IFilterFormularzWypelnionyDb IFilterFormularzWypelnionyDb.WithDocumentIds(params long[] documentIds) => throw new NotSupportedException();
        IFilterFormularzWypelnionyDb IFilterFormularzWypelnionyDb.HasResponseDate(bool hasValue) => throw new NotSupportedException();
        IFilterFormularzWypelnionyDb IFilterFormularzWypelnionyDb.OnlyForDocumentList(long[] formTemplateIds, DocumentDto[] documents) => throw new NotSupportedException();

        #endregion
    }
}
