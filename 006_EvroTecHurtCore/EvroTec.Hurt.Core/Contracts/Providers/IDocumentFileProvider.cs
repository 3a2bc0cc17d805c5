/*
 * Declares disk deletion of a document file by nullable Guid, retrieval of invoice files to print
 * since a date with a count limit, and registration of invoice file records.
 */
using EvroTec.Hurt.Api.SdkModel.DocumentFile;
using System;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IDocumentFileProvider
    {
        void DeleteDocumentFileFromDisc(Guid? documentName);
        DocumentFileApi[] GetInvoicesToPrintBySync(DateTime from, int printAmountLimit);
        void AddInvoiceFiles(DocumentFileApi[] invoiceFilesInfo);
    }
}
