/*
 * Declares the admin document table, filtered and ordered with a language id, and a single
 * DocumentDto fetched for preview by document id, client and language.
 */
using EvroTec.Hurt.Model.AdminBeta.Documents;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers.Document
{
    public interface IAdminBetaDocumentProvider
    {
        AdminBetaObjectTable<AdminBetaDocumentTableModel> GetFilteredAndOrderedDocumentAdminTable(AdminBetaDocumentTableFilter tableFilterModel, IKlient client, int languageId);
        DocumentDto GetDocumentForPreview(long documentId, IKlient client, int languageId);
    }
}
