/*
 * Narrows waybill queries by ERP origin, age in months, document date, document, letter number and
 * courier.
 */
using System;

namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterWaybillDb
    {
        IFilterWaybillDb FromERPSystem(bool positive);

        /// <summary>
        /// Months is nullable, so null can be passed.
        /// </summary>
        IFilterWaybillDb MonthsAgo(int? months);

        /// <summary>
        /// The comparer sets how the document date relates to date.
        /// </summary>
        IFilterWaybillDb DocumentsInDate(DateTime date, ComparerEnum comparer);

        IFilterWaybillDb DocumentsIdsIn(params long[] documentsIds);

        IFilterWaybillDb ByLetterNumber(string letterNumber);

        IFilterWaybillDb ByCourierId(long courierId);

        IFilterWaybillDb ByDocumentId(long documentId);
    }
}
