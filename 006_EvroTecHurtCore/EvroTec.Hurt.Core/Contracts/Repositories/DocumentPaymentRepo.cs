/*
 * Declares the repository contract for online payments of documents. It offers filtered reads of
 * many or one on behalf of an IKlient, single and batch update, batch add, the admin table read,
 * and the last payment per document.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Documents.DocumentPayment;
using EvroTec.Hurt.Model.Contracts.DTOs.OnlinePayments;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface IDocumentPaymentRepo
    {
        /// <summary>
        /// The reads take the requesting client and return the query text through explainedQuery.
        /// skipValidation defaults to false, so a caller must pass true to skip it.
        /// </summary>
        List<DocumentOnlinePaymentDto> GetPayments(Action<IFilterDocumentOnlinePaymentDb> filters,
            IKlient client,
            out string explainedQuery, bool skipValidation = false);

        DocumentOnlinePaymentDto GetPayment(Action<IFilterDocumentOnlinePaymentDb> filters,
            IKlient client,
            out string explainedQuery, bool skipValidation = false);

        void UpdateDocumentPayment(DocumentOnlinePaymentDto payment);
        void UpdateDocumentPayments(List<DocumentOnlinePaymentDto> payments);
        void AddDocumentPayments(List<DocumentOnlinePaymentDto> payments);

        /// <summary>
        /// The total row count comes back through allRows.
        /// </summary>
        AdminBetaDocumentPaymentTableModel[] GetFilteredAndOrderedDocumentPaymentsAdminTable(Action<IFilterDocumentOnlinePaymentDb> filters,
            AdminBetaObjectTable<AdminBetaDocumentPaymentTableModel> tableModel,
            IKlient requestingClient,
            out int allRows);
        /// <summary>
        /// Keyed by document id, so the result holds at most one payment per document. The params
        /// ids follow the client, so one or more may be passed.
        /// </summary>
        Dictionary<long, DocumentOnlinePaymentDto> GetLastOnlinePaymentsForDocuments(IKlient requestingClient, params long[] documentIds);
    }
}
