/*
 * Fluent filter contract for features: conditions on id, visibility, name or description text,
 * attribute id and parent feature id, chained by returning the contract type.
 */
namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterCechaDb
    {
        IFilterCechaDb WhereIdEquals(long id);
        IFilterCechaDb WhereVisibleEquals(bool visible);
        IFilterCechaDb WhereNameContains(string name);
        IFilterCechaDb WhereDescriptionContains(string description);
        IFilterCechaDb WhereAttributeIdEquals(int attributeId);
        IFilterCechaDb WhereParentFeatureIdEquals(long parentFeatureId);
    }
}
