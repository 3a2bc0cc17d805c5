/*
 * Declares the admin table of document payments, filtered and ordered for the requesting client
 * and keyed by a long orderId argument.
 */
using EvroTec.Hurt.Model.AdminBeta.Documents.DocumentPayment;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers.Document
{
    public interface IAdminBetaDocumentPaymentProvider
    {
        AdminBetaObjectTable<AdminBetaDocumentPaymentTableModel> GetFilteredAndOrderedDocumentPaymentsAdminTable(AdminBetaDocumentPaymentTableFilter tableFilter, IKlient requestingClient, long orderId);
    }
}
