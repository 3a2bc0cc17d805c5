/*
 * Declares document synchronisation: document hashes for sync, adding and updating lists of
 * documents, and a dictionary of sync field properties narrowed by key list, value filter and
 * language id.
 */
using EvroTec.Hurt.Api.SdkModel.Document;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers.Document
{
    public interface IDocumentSyncProvider
    {
        Dictionary<string, string> GetDocumentSyncFieldsPropertiesDictionary(List<string> keyFilter, string valueFilter, int languageId);

        DocumentHashApi[] GetDocumentsHashesForSync();

        void UpdateDocuments(List<DocumentDto> documents, ClientLightDto requestingClient);

        void AddDocuments(List<DocumentDto> documents);
    }
}
