namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    /// <summary>
    /// Repozytorium obiektów typu T o kluczu TKey.
    /// </summary>
    public interface IGenericRepo<T, TKey>
    {
    }
}
