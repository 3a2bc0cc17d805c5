using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Documents.DocumentStatus;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface IDocumentStatusRepo
    {
        /// <summary>
        /// Needs a languageId, like the other reads that return DocumentStatusDto.
        /// </summary>
        DocumentStatusDto GetFirstDocumentStatus(int languageId);
        DocumentStatusDto[] GetAllDocumentStatuses(int languageId);

        AdminBetaDocumentStatusTableModel[] GetFilteredAndOrderedDocumentStatusAdminTable(Action<IFilterDocumentStatusDb> filterAction, AdminBetaObjectTable<AdminBetaDocumentStatusTableModel> tableModel, int languageId, out int allRowsCount);
        /// <summary>
        /// languageId is nullable here, unlike the other reads, which need a language.
        /// </summary>
        DocumentStatusDto[] GetFilteredDocumentStatuses(int? languageId, Action<IFilterDocumentStatusDb> filterAction);

        void CreateStatus(DocumentStatusDto status);
        void CreateStatuses(DocumentStatusDto[] statuses);
        /// <summary>
        /// Update takes a languageId, while create takes none.
        /// </summary>
        void UpdateDocumentStatus(DocumentStatusDto status, int languageId);
        void RemoveStatusesByIds(params long[] ids);
    }
}
