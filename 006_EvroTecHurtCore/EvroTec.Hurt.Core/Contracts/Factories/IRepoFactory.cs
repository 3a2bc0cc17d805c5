using EvroTec.Hurt.Core.Contracts.Wrappers;

namespace EvroTec.Hurt.Core.Contracts.Factories
{
    /// <summary>
    /// Tworzy zestaw repozytoriów na nowym połączeniu z bazą (zamykany w bloku using).
    /// </summary>
    public interface IRepoFactory
    {
        IRepoWrapper GetRepo();
    }
}
