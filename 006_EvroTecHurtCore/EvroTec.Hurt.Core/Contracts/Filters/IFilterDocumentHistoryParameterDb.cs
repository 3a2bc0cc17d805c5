/*
 * Narrows document history parameter queries by id, document, value, send date, status, note
 * presence and client visibility; every method returns the filter.
 */
namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterDocumentHistoryParameterDb
    {
        /// <summary>
        /// Record ids are int while document and status ids are long, so the two cannot be swapped.
        /// </summary>
        IFilterDocumentHistoryParameterDb FilterByIds(params int[] ids);

        IFilterDocumentHistoryParameterDb FilterByDocumentIds(params long[] ids);

        IFilterDocumentHistoryParameterDb FilterByValue(string value);

        /// <summary>
        /// The send date is given as one range string.
        /// </summary>
        IFilterDocumentHistoryParameterDb FilterByDateOfSend(string dateRange);

        IFilterDocumentHistoryParameterDb FilterByStatusIds(params long[] ids);

        IFilterDocumentHistoryParameterDb FilterByStatusName(string name);

        /// <summary>
        /// WithStatus and WithNote take a bool named for presence of a status or note.
        /// </summary>
        IFilterDocumentHistoryParameterDb WithStatus(bool hasStatus);

        IFilterDocumentHistoryParameterDb WithNote(bool hasNote);

        IFilterDocumentHistoryParameterDb FilterByShowStatusToTheClient(bool filter);
    }
}
