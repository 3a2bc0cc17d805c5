/*
 * Declares the repository contract for documents. Reads come in pairs: one takes an IKlient, and
 * one named WithoutClientValidator takes none. Each returns the query text through explainedQuery
 * and chooses related data with a params list of EFIncludeOptions.DocumentInludes. Other members
 * fill the admin table, collect client ids from matching documents, give the last creation date
 * for document types, and fill a DocumentListBase.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Core.Contracts.IncludeOptions.Document;
using EvroTec.Hurt.Model.AdminBeta.Documents;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Contracts.DTOs.Document.DocumentList;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using System;
using System.Collections.Generic;
using EFIncludeOptions = EvroTec.Hurt.Model.Enums.EFIncludeOptions;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface IDocumentRepo
    {
        /// <summary>
        /// sortFields is a list of unnamed (string, bool) pairs that defaults to null; the sibling
        /// method names the same pair orderColumn and isDescendingOrder.
        /// </summary>
        List<DocumentDto> GetDocuments(Action<IFilterDocumentDb> filters,
            IKlient client, out string explainedQuery,
            List<(string, bool)> sortFields = null, params EFIncludeOptions.DocumentInludes[] includes);

        List<DocumentDto> GetDocumentsWithoutClientValidator(Action<IFilterDocumentDb> filters,
            out string explainedQuery,
            List<(string orderColumn, bool isDescendingOrder)> orderings = null, params EFIncludeOptions.DocumentInludes[] includes);

        /// <summary>
        /// Returns a single DocumentDto.
        /// </summary>
        DocumentDto GetSingleDocument(Action<IFilterDocumentDb> filters, IKlient client, out string explainedQuery, params EFIncludeOptions.DocumentInludes[] includes);
        DocumentDto GetSingleDocumentWithoutClientValidator(Action<IFilterDocumentDb> filters, out string explainedQuery, params EFIncludeOptions.DocumentInludes[] includes);

        /// <summary>
        /// Paging is given by pageSize and currentPage, and ordering by one column and a descending
        /// flag. The total row count and the query text come back through out parameters.
        /// </summary>
        AdminBetaDocumentTableModel[] GetAdminDocuments(Action<IFilterDocumentDb> filters,
            IKlient client,
            string orderColumn,
            bool isDescendingOrder,
            int pageSize,
            int currentPage, out string explainedQuery, out int allRowsCount);

        HashSet<long> GetClientIdsFromDocumentsBaseOnFilter(Action<IFilterDocumentDb> filters, out string explainedQuery);
        /// <summary>
        /// paid is nullable, and documentTypes is params, so zero or more RodzajDokumentu values
        /// may be passed.
        /// </summary>
        DateTime GetLastDocumentCreationDate(bool? paid, params RodzajDokumentu[] documentTypes);

        /// <summary>
        /// Returns void: results go into the documentList the caller passes in, so it must exist
        /// before the call. The currencies map is keyed by long.
        /// </summary>
        void SetDocumentList(DocumentListBase documentList,
            IKlient client,
            bool hidePrices,
            Action<IFilterDocumentDb> filters,
            Dictionary<long, CurrencyDto> currencies,
            params EFIncludeOptions.DocumentInludes[] includes);
    }
}
