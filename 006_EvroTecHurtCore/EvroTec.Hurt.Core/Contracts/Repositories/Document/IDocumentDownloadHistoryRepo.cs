/*
 * Logs document downloads and queries that log. Both reads take an Action that configures an
 * IFilterDocumentDownloadHistoryDb. The admin variant also takes a table model and reports a row
 * count through its out parameter.
 */
using System;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Core.Contracts.Filters.Document;
using EvroTec.Hurt.Model.AdminBeta.Documents.DocumentDownloadHistory;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Repositories.Document
{
    public interface IDocumentDownloadHistoryRepo
    {
        void Create( DocumentDownloadHistoryDto documentDownloadHistory );
        DocumentDownloadHistoryDto[] GetFiltered( Action<IFilterDocumentDownloadHistoryDb> filter );

        AdminBetaDocumentDownloadHistoryTableModel[] GetFilteredAdminTable(
            Action<IFilterDocumentDownloadHistoryDb> filterAction,
            AdminBetaObjectTable<AdminBetaDocumentDownloadHistoryTableModel> tableModel, out int allRowsCount );
    }
}
