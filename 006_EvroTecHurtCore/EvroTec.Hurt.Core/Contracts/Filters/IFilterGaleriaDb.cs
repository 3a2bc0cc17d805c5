/*
 * Narrows gallery queries by id, name and description.
 */
namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterGaleriaDb
    {
        IFilterGaleriaDb FilterById(long id);
        IFilterGaleriaDb FilterByName(string name);
        IFilterGaleriaDb FilterByDescription(string description);
    }
}
