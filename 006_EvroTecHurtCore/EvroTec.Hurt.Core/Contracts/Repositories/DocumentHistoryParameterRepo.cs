/*
 * Declares the repository contract for document history parameters. It fills the admin table with
 * a total row count, creates a batch, removes by int ids or by an expiredDays count, reads
 * filtered DTOs with optional includes, and maps document ids to status ids.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Core.Contracts.IncludeOptions.Document;
using EvroTec.Hurt.Model.AdminBeta.Documents.DocumentHistoryParameter;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface IDocumentHistoryParameterRepo
    {
        AdminBetaDocumentHistoryParameterTableModel[] GetFilteredAndOrderedDocumentHistoryParameterAdminTable(Action<IFilterDocumentHistoryParameterDb> filterAction, AdminBetaObjectTable<AdminBetaDocumentHistoryParameterTableModel> tableModel, out int allRowsCount, DocumentHistoryParameterIncludeOption includeOption = null);
        void RemoveUnusedParameters(int expiredDays);
        void CreateParameters(DocumentHistoryParameterDto[] parameters);
        /// <summary>
        /// Ids here are int, not long, and params allows one id or many.
        /// </summary>
        void RemoveParametersByIds(params int[] ids);
        /// <summary>
        /// Returns a map from one long to one long. documentsFromSyncOnly defaults to true, so a
        /// caller that wants every document must pass false.
        /// </summary>
        Dictionary<long, long> GetDocumentIdVsLastStatusId(bool documentsFromSyncOnly = true);
        DocumentHistoryParameterDto[] GetFilteredDocumentHistoryParameters(Action<IFilterDocumentHistoryParameterDb> filterAction = null, DocumentHistoryParameterIncludeOption includeOption = null);
    }
}
