/*
 * Fluent filter contract for point entries, chained by returning the contract type.
 * FilterByDocumentIdHasValue takes no argument and restricts results to entries whose document id
 * has a value.
 */
namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterPointDb
    {
        IFilterPointDb FilterById(int id);
        IFilterPointDb FilterByIsManualAdded(bool isManualAdded);
        IFilterPointDb FilterByDescription(string description);
        IFilterPointDb FilterByPointsCount(decimal pointsCount);
        IFilterPointDb FilterByDateRange(string dateRange);
        IFilterPointDb FilterByAuthor(string author);
        IFilterPointDb FilterByClientId(long clientId);
        IFilterPointDb FilterByDocumentIdHasValue();
    }
}
