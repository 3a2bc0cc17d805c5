namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    /// <summary>
    /// Wynik zapisu zwracający identyfikator typu long.
    /// </summary>
    public interface ILongId
    {
    }
}
