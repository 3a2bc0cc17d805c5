/*
 * Narrows menu element queries by id and parent menu id.
 */
namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterMenuElementDb
    {
        IFilterMenuElementDb FilterById(long id);
        IFilterMenuElementDb FilterByMenuId(long menuId);
    }
}
