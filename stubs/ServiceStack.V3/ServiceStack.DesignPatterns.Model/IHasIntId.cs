// Stands in for ServiceStack v3's ServiceStack.DesignPatterns.Model.IHasIntId.
namespace ServiceStack.DesignPatterns.Model
{
    public interface IHasIntId : IHasId<int>
    {
    }
}
