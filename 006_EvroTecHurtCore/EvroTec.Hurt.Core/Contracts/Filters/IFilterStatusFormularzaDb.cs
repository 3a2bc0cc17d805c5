/*
 * Narrows form status queries by name text and ids.
 */
namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterStatusFormularzaDb
    {
        IFilterStatusFormularzaDb WithNameLike(string name);
        IFilterStatusFormularzaDb WithIds(params long[] ids);
    }
}
