// Stands in for ServiceStack v3's ServiceStack.DesignPatterns.Model.IHasStringId.
namespace ServiceStack.DesignPatterns.Model
{
    public interface IHasStringId : IHasId<string>
    {
    }
}
