/*
 * Declares storing and querying document history parameters: creating them, removing unused ones
 * by age in days, and mapping documents to their last status, notes histories and last visible
 * statuses for a client.
 */
using EvroTec.Hurt.Api.SdkModel.Order;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Contracts.DTOs.Order;
using EvroTec.Hurt.Model.Interfaces;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers.Document
{
    public interface IDocumentHistoryParameterProvider
    {
        void RemoveUnusedParameters(int expiredDays);
        /// <summary>
        /// Both dictionaries default to null, so callers may omit them; one maps document ids to
        /// DocumentDto, the other status ids to DocumentStatusDto.
        /// </summary>
        void CreateParameters(DocumentHistoryParameterDto[] parameters, Dictionary<long, DocumentDto> documentIdVsDocument = null, Dictionary<long, DocumentStatusDto> statusIdVsStatus = null);
        /// <summary>
        /// documentsFromSyncOnly is true when omitted; the result maps a document id to a status
        /// id.
        /// </summary>
        Dictionary<long, long> GetDocumentIdVsLastStatusId(bool documentsFromSyncOnly = true);
        DocumentHistoryParameterDto[] GetDocumentHistoryParameterByStatusIds(params long[] statusIds);
        DocumentHistoryParameterDto[] GetDocumentStatusesHistoryForCurrentClient(IKlient client, int languageId, long documentId);
        /// <summary>
        /// Takes maps from order ids to OrderDocumentApi arrays and to OrderDto, then the document
        /// ids as a params array, and returns parameter arrays keyed by document id.
        /// </summary>
        Dictionary<long, DocumentHistoryParameterDto[]> GetDocumentIdsVsDocumentsNotesHistories(IKlient client, int languageId, Dictionary<long, OrderDocumentApi[]> orderIdsVsDocumentsOrders, Dictionary<long, OrderDto> orderIdsVsOrders, params long[] documentIds);
        /// <summary>
        /// Takes the same order maps and params document ids as the method above, but returns one
        /// DocumentStatusDto per document id key.
        /// </summary>
        Dictionary<long, DocumentStatusDto> GetDocumentIdsVsLastVisibleStatuses(IKlient client, int languageId, Dictionary<long, OrderDocumentApi[]> orderIdsVsDocumentsOrders, Dictionary<long, OrderDto> orderIdsVsOrders, params long[] documentIds);
    }
}
