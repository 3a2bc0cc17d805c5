/*
 * Declares recording downloads of an array of documents with a format name, the requesting client
 * and an IP address, and reading them back by document id.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Contracts.Providers.Document
{
    public interface IDocumentDownloadHistoryProvider
    {
        void Create(DocumentDto[] documents, string formatName, IKlient requestingClient, string ipAddress);
        DocumentDownloadHistoryDto[] GetByDocumentId(long documentId);
    }
}
