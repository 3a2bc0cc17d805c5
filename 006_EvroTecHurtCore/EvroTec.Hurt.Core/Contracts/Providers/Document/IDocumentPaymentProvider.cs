/*
 * Declares reading and writing online payments on documents. Queries take payment tokens, a start
 * date, or a callback that sets up an IFilterDocumentOnlinePaymentDb. The Walidator-less variants
 * take no IKlient. Writes update one payment, update a list, or add a list.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Contracts.DTOs.OnlinePayments;
using EvroTec.Hurt.Model.Interfaces;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers.Document
{
    public interface IDocumentPaymentProvider
    {
        List<DocumentOnlinePaymentDto> GetPaymentsByPaymentToken(List<string> paymentTokens, IKlient client);
        /// <summary>
        /// The DateTime is a single lower bound named from; no end date is taken.
        /// </summary>
        List<DocumentOnlinePaymentDto> GetPaymentsByOperationDate(DateTime from, IKlient client);
        /// <summary>
        /// The Action receives an IFilterDocumentOnlinePaymentDb for the caller to configure;
        /// replaceParams is true when omitted.
        /// </summary>
        List<DocumentOnlinePaymentDto> GetPayments(Action<IFilterDocumentOnlinePaymentDb> filters, IKlient client, bool replaceParams = true);
        DocumentOnlinePaymentDto GetPayment(Action<IFilterDocumentOnlinePaymentDb> filters, IKlient client, bool replaceParams = true);
        /// <summary>
        /// replaceB2BDataWithErp is true when omitted, here and in GetPaymentsWithoutWalidator.
        /// </summary>
        DocumentOnlinePaymentDto GetPaymentWithoutWalidator(Action<IFilterDocumentOnlinePaymentDb> filters, bool replaceB2BDataWithErp = true);
        void UpdatePayment(DocumentOnlinePaymentDto payment);
        /// <summary>
        /// Returns a bool for a list of documents and a client.
        /// </summary>
        bool PossiblePaymentForDocuments(List<DocumentDto> documents, IKlient client);
        List<DocumentOnlinePaymentDto> GetPaymentsWithoutWalidator(Action<IFilterDocumentOnlinePaymentDb> filters, bool replaceB2BDataWithErp = true);
        void UpdatePayments(List<DocumentOnlinePaymentDto> payments);
        void AddPayments(List<DocumentOnlinePaymentDto> payments);
        List<DocumentOnlinePaymentDto> GetPaymentsForPreview(long documentId, IKlient client);
        /// <summary>
        /// Document ids come as a params array; this method maps document ids to payment arrays,
        /// and the next one maps them to a single payment.
        /// </summary>
        Dictionary<long, DocumentOnlinePaymentDto[]> GetDocumentIdsVsOnlinePayments(IKlient client, params long[] documentIds);
        Dictionary<long, DocumentOnlinePaymentDto> GetLastOnlinePaymentsForDocuments(IKlient requestingClient, params long[] documentIds);
    }
}
