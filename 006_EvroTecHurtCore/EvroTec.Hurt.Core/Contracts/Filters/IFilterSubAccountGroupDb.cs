/*
 * Narrows sub-account group queries by group id or creator id.
 */
namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterSubAccountGroupDb
    {
        /// <summary>
        /// The group id is int, the creator id long.
        /// </summary>
        IFilterSubAccountGroupDb FilterById(int id);
        IFilterSubAccountGroupDb FilterByCreatorId(long id);
    }
}
