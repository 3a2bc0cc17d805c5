/*
 * Narrows document download history by client, document, download date range and export format,
 * returning the same filter each time.
 */
namespace EvroTec.Hurt.Core.Contracts.Filters.Document
{
    public interface IFilterDocumentDownloadHistoryDb
    {
        IFilterDocumentDownloadHistoryDb ByClientIds(params long[] clientIds);

        IFilterDocumentDownloadHistoryDb ByDocumentIds(params long[] documentIds);

        IFilterDocumentDownloadHistoryDb ByDownloadedDateRange(string dateRange);

        /// <summary>
        /// Unlike the id methods this is not params, so callers must pass an array.
        /// </summary>
        IFilterDocumentDownloadHistoryDb ByExportFormats(string[] exportFormats);
    }
}
