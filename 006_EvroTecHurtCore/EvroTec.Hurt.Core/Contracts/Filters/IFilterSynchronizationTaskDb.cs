/*
 * Narrows synchronization task queries by one id or an array.
 */
namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterSynchronizationTaskDb
    {
        IFilterSynchronizationTaskDb FilterById(long id);
        IFilterSynchronizationTaskDb FilterByIds(long[] ids);
    }
}
