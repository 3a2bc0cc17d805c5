/*
 * Fluent filter that selects document hashes for one or more document ids.
 */
namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterDocumentHashDb
    {
        IFilterDocumentHashDb ByDocumentIds(params long[] documentIds);
    }
}
