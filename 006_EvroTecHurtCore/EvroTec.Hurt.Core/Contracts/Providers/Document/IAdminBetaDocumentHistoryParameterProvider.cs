/*
 * Declares the admin table of document history parameters, filtered and ordered for a client and a
 * language id.
 */
using EvroTec.Hurt.Model.AdminBeta.Documents.DocumentHistoryParameter;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers.Document
{
    public interface IAdminBetaDocumentHistoryParameterProvider
    {
        /// <summary>
        /// documentId is nullable and defaults to null, so callers may omit it and ask for the
        /// table without a document id.
        /// </summary>
        AdminBetaObjectTable<AdminBetaDocumentHistoryParameterTableModel> GetFilteredAndOrderedDocumentHistoryParameterAdminTable(AdminBetaDocumentHistoryParameterTableFilter tableFilterModel, IKlient client, int languageId, long? documentId = null);
    }
}
