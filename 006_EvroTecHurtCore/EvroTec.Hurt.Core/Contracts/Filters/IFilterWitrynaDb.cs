/*
 * Narrows site queries by id, domain and name.
 */
namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterWitrynaDb
    {
        /// <summary>
        /// Ids are int?, so the array may hold null entries.
        /// </summary>
        IFilterWitrynaDb FilterByIds(params int?[] ids);

        IFilterWitrynaDb FilterByDomain(string domain);

        IFilterWitrynaDb FilterByName(string name);
    }
}
