/*
 * Declares the admin table of products on one document, filtered and ordered by the table filter
 * model for the given client and document id.
 */
using EvroTec.Hurt.Model.AdminBeta.Documents.DocumentProduct;
using EvroTec.Hurt.Model.AdminBeta.Order.OrderProduct;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers.Document
{
    public interface IAdminBetaDocumentProductProvider
    {
        AdminBetaObjectTable<AdminBetaDocumentProductTableModel> GetFilteredAndOrderedDocumentProductAdminTable(AdminBetaDocumentProductTableFilter tableFilterModel, IKlient client, long documentId);
    }
}
