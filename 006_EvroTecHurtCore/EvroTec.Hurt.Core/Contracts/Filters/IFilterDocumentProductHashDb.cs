/*
 * Fluent filter that selects document line hashes for one or more document ids.
 */
namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterDocumentProductHashDb
    {
        IFilterDocumentProductHashDb ByDocumentIds(params long[] documentIds);
    }
}
