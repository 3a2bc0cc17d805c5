// Stands in for ServiceStack v3's ServiceStack.DesignPatterns.Model.IHasId<T>.
namespace ServiceStack.DesignPatterns.Model
{
    public interface IHasId<T>
    {
        T Id { get; }
    }
}
