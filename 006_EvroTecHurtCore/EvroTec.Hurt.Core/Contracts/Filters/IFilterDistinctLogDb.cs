/*
 * Narrows distinct log queries by id, date, message, description, module, client and sync flag;
 * each call returns the filter, so conditions are chained.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterDistinctLogDb
    {
        /// <summary>
        /// Ids here are strings, not numbers.
        /// </summary>
        IFilterDistinctLogDb FilterByIds(params string[] ids);

        IFilterDistinctLogDb FilterByDate(string dateRange);

        IFilterDistinctLogDb FilterByExceptionMessage(string exceptionMessage);

        IFilterDistinctLogDb FilterByDescription(string description);

        IFilterDistinctLogDb FilterBySystemModule(string systemModule);

        /// <summary>
        /// Takes a single client id.
        /// </summary>
        IFilterDistinctLogDb FilterByClientId(long clientId);

        IFilterDistinctLogDb FilterByIsSyncLog(bool isSyncLog);
    }
}
