/*
 * Declares the admin table of download history for one document, filtered by the table filter
 * model for the requesting client.
 */
using EvroTec.Hurt.Model.AdminBeta.Documents.DocumentDownloadHistory;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers.Document
{
    public interface IAdminBetaDocumentDownloadHistoryProvider
    {
        AdminBetaObjectTable<AdminBetaDocumentDownloadHistoryTableModel> GetFilteredAdminTable(AdminBetaDocumentDownloadHistoryTableFilter tableFilterModel, IKlient client, long documentId);
    }
}
