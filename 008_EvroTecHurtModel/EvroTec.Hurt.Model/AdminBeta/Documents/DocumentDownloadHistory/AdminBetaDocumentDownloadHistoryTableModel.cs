/*
 * Download-history table model that adds no members to AdminBetaObjectTableModelWithActions.
 */
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Documents.DocumentDownloadHistory
{
    public class AdminBetaDocumentDownloadHistoryTableModel : AdminBetaObjectTableModelWithActions
    {
    }
}
