/*
 * Narrows log queries by id, date range, text fields, level, URL and user; LogLevel comes from the
 * SDK enum namespace.
 */
using EvroTec.Hurt.Api.SdkModel.SdkEnum;

namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterLogDb
    {
        /// <summary>
        /// Ids are int here, while IFilterDistinctLogDb takes string ids.
        /// </summary>
        IFilterLogDb FilterByIds(params int[] ids);

        IFilterLogDb FilterByDate(string dateRange);

        IFilterLogDb FilterByDescription(string description);

        IFilterLogDb FilterByException(string exception);

        /// <summary>
        /// Takes one level.
        /// </summary>
        IFilterLogDb FilterByLevel(LogLevel level);

        IFilterLogDb FilterByMessage(string message);

        IFilterLogDb FilterByModule(string module);

        IFilterLogDb FilterByStackTrace(string stackTrace);

        IFilterLogDb FilterByUrl(string url);

        IFilterLogDb FilterByUser(string user);
    }
}
