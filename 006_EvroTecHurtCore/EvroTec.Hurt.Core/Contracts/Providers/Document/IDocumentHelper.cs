/*
 * Declares PDF access for documents keyed by a nullable Guid: an existence check that also returns
 * the path through an out parameter, the path alone, and the content as bytes.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using System;

namespace EvroTec.Hurt.Core.Contracts.Providers.Document
{
    public interface IDocumentHelper
    {
        bool DoesPdfInvoiceExist(Guid? documentPdf, out string documentPath);
        string GetDocumentPdfPath(Guid? documentPdf);
        byte[] GetPdfContent(DocumentDto document);
    }
}
