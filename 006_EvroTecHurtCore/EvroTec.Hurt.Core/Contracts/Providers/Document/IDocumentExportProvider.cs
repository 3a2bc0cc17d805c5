/*
 * Declares export-format queries and export actions for documents. It covers which
 * DocumentExportFormat values are available in general or for given documents, string dictionaries
 * of formats narrowed by key and value filters, hash-based lookup for unauthorized export,
 * download confirmation, and packaging of documents into a zip model.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers.Document
{
    public interface IDocumentExportProvider
    {
        DocumentExportFormat[] GetAvailableDocumentExportFormats();
        Dictionary<DocumentExportFormat, string[]> GetExportFormatsForDocumentPreview(DocumentDto document);
        Dictionary<string, DocumentExportFormat> GetAllDocumentDocumentExportFormats(DocumentDto document);
        Dictionary<string, string> GetAvailableDocumentExportFormatsDictionary(List<string> keyFilter, string valueFilter);
        Dictionary<string, string> GetInvoiceExportFormatsDictionary(List<string> keyFilter, string valueFilter);
        List<DocumentExportFormat> GetAvailableDocumentExportFormatsForDownloads();
        DocumentDto GetDocumentByKey(string key, IKlient client);
        /// <summary>
        /// Computes a long from the client, the document id and the file format;
        /// GetClientByDocumentHash takes that hash back, with the document id, a client id and the
        /// format, and returns an IKlient.
        /// </summary>
        long CalculateHashForUnauthorizedDocumentExport(IKlient client, long documentId, string fileFormat);
        IKlient GetClientByDocumentHash(long documentId, long clientId, long hash, string format);
        void ConfirmInvoiceDownload(DocumentDto document, IKlient client, string fileFormat, string clientIp);
        /// <summary>
        /// pdfIncluded is true and requiredExportFormats is null when omitted; the result maps
        /// document ids to arrays of formats.
        /// </summary>
        Dictionary<long, DocumentExportFormat[]> GetExportFormatsForDocuments(DocumentDto[] documents, bool pdfIncluded = true, string[] requiredExportFormats = null);
        Dictionary<string, string> GetAvailableDocumentExportFormatsWithPdfDictionary(List<string> keyFilter, string valueFilter);
        void ClearDirectoryWithDocumentPdfZipFiles();
        /// <summary>
        /// Builds a DocumentsZipExportModel from the documents, a RodzajDokumentu value, the
        /// requesting client and an IP address string.
        /// </summary>
        DocumentsZipExportModel GetDocumentsZipFile(DocumentDto[] documents, RodzajDokumentu documentType, IKlient requestingClient, string addressIp);
    }
}
