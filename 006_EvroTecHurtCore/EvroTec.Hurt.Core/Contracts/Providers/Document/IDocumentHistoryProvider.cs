/*
 * Declares fetching document history records, as a list, for an array of document ids.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers.Document
{
    public interface IDocumentHistoryProvider
    {
        List<DocumentHistoryDto> GetDocumentsById(long[] id);
    }
}
