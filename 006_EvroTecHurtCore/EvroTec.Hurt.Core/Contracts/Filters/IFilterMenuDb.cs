/*
 * Narrows menu queries by id and name.
 */
namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterMenuDb
    {
        IFilterMenuDb FilterById(long id);
        IFilterMenuDb FilterByName(string name);
    }
}
