/*
 * Narrows file queries by sync origin, id, type, path, name and absence of products; each method
 * returns the filter.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterFileDb
    {
        IFilterFileDb OnlyFromSync();

        /// <summary>
        /// Ids here are int, unlike the long ids in most sibling filters.
        /// </summary>
        IFilterFileDb OnlyWithIdIn(params int[] ids);

        IFilterFileDb OnlyWithType(params RodzajPliku[] types);

        IFilterFileDb OnlyWithPathIn(params string[] paths);

        IFilterFileDb OnlyWithNameIn(params string[] names);

        IFilterFileDb OnlyWithoutProducts();
    }
}
