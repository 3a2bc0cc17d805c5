/*
 * Declares two DocumentFileApi list members: GetInvoicesToPrint reads and AddInvoicesFiles writes.
 */
using EvroTec.Hurt.Api.SdkModel.DocumentFile;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface IDocumentFileApiAdmin
    {
        List<DocumentFileApi> GetInvoicesToPrint();
        void AddInvoicesFiles (List<DocumentFileApi> files);
    }
}
