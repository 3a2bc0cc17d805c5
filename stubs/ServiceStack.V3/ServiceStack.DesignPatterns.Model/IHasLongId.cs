// Stands in for ServiceStack v3's ServiceStack.DesignPatterns.Model.IHasLongId.
namespace ServiceStack.DesignPatterns.Model
{
    public interface IHasLongId : IHasId<long>
    {
    }
}
