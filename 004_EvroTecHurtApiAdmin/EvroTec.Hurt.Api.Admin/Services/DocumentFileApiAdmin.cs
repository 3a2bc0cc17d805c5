/*
 * Adds admin calls for invoice files to the customer document-file service. The same
 * api3/documentFile/invoice route is read with GET, which returns the response Items, and written
 * with POST. The POST passes 100 as its third argument, the same position other calls fill with
 * maxBatchSize.
 */
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel.DocumentFile;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class DocumentFileApiAdmin : DocumentFileApiCustomer, IDocumentFileApiAdmin
    {
        public DocumentFileApiAdmin(IEvrotecApiExecutor executor) : base(executor)
        {
        }

        public List<DocumentFileApi> GetInvoicesToPrint()
        {
            return _evrotecExecutor.Get<DocumentFileApi>("api3/documentFile/invoice").Items;
        }

        public void AddInvoicesFiles(List<DocumentFileApi> files)
        {
            _evrotecExecutor.Post("api3/documentFile/invoice", files, 100);
        }
        
    }
}
