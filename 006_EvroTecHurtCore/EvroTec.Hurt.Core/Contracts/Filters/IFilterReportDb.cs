/*
 * Narrows report queries by id, name, activity and system flag.
 */
namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterReportDb
    {
        IFilterReportDb FilterById(long id);

        IFilterReportDb FilterByName(string name);

        IFilterReportDb FilterByActivity(bool activity);

        IFilterReportDb FilterByIsSystem(bool isSystem);

        /// <summary>
        /// A plain array, not params.
        /// </summary>
        IFilterReportDb FilterByIds(long[] ids);
    }
}
