/*
 * Narrows region queries by id, country, name, sync flag and visibility.
 */
namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterRegionDb
    {
        IFilterRegionDb FilterById(long id);

        /// <summary>
        /// Takes a plain array, not params.
        /// </summary>
        IFilterRegionDb FilterByIds(long[] ids);

        IFilterRegionDb FilterByCountryId(long countryId);

        IFilterRegionDb FilterByName(string name);

        IFilterRegionDb Synchronizable(bool synchronizable);

        IFilterRegionDb Visibility(bool visible);
    }
}
