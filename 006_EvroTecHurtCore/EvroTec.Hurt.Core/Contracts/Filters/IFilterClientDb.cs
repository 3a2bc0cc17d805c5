namespace EvroTec.Hurt.Core.Contracts.Filters
{
    /// <summary>
    /// Filtr zapytania klientów.
    /// </summary>
    public interface IFilterClientDb
    {
    }
}
