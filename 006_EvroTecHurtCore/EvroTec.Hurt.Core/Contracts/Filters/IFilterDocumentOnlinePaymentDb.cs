/*
 * Narrows online payment queries by token, date, document, id, unique key, status, provider,
 * operation date range and value. Each method returns the same filter, so conditions chain.
 */
using EvroTec.Hurt.Model.Enums;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterDocumentOnlinePaymentDb
    {
        /// <summary>
        /// Tokens and document ids come as List types here, not params arrays.
        /// </summary>
        IFilterDocumentOnlinePaymentDb ByPaymentTokens(List<string> paymentTokens);

        IFilterDocumentOnlinePaymentDb PaymentFrom(DateTime date);

        IFilterDocumentOnlinePaymentDb ByDocumentId(long documentId);

        IFilterDocumentOnlinePaymentDb ByDocumentIds(List<long> documentIds);

        IFilterDocumentOnlinePaymentDb ById(long id);

        IFilterDocumentOnlinePaymentDb ByUniquePaymentKey(long uniquePaymentKey);

        /// <summary>
        /// Takes the same StatusPlatnosci type as ByStatus; this one is named for excluding the
        /// status, ByStatus for matching it.
        /// </summary>
        IFilterDocumentOnlinePaymentDb WithoutGivenStatus(StatusPlatnosci status);

        IFilterDocumentOnlinePaymentDb ByDocumentName(string documentName);

        IFilterDocumentOnlinePaymentDb ByStatus(StatusPlatnosci status);

        IFilterDocumentOnlinePaymentDb ByProvider(ProviderPlatnosciOnline provider);

        /// <summary>
        /// ByProvider takes one provider, ByProviders a plain array, so callers must build one.
        /// </summary>
        IFilterDocumentOnlinePaymentDb ByProviders(ProviderPlatnosciOnline[] providers);

        IFilterDocumentOnlinePaymentDb FilterByOperationDateRange(string dateRange);

        /// <summary>
        /// The comparer sets how the stored value relates to value.
        /// </summary>
        IFilterDocumentOnlinePaymentDb FilterByValue(decimal value, ComparerEnum comparer);
    }
}
