/*
 * Declares the admin table of document statuses, filtered and ordered for the requesting client
 * and a language id.
 */
using EvroTec.Hurt.Model.AdminBeta.Documents.DocumentStatus;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers.Document
{
    public interface IAdminBetaDocumentStatusProvider
    {
        AdminBetaObjectTable<AdminBetaDocumentStatusTableModel> GetFilteredAndOrderedDocumentStatusAdminTable(AdminBetaDocumentStatusTableFilter tableFilterModel, IKlient client, int languageId);
    }
}
