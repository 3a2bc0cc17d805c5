namespace EvroTec.Hurt.Core.Contracts.Wrappers
{
    /// <summary>
    /// Zestaw repozytoriów na wspólnym połączeniu z bazą.
    /// </summary>
    public interface IRepoWrapper
    {
    }
}
