/*
 * Narrows content column queries by type name.
 */
namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterTrescKolumnaDb
    {
        IFilterTrescKolumnaDb WithTypeName(string typeName);
    }
}
