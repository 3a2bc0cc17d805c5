namespace EvroTec.Hurt.Core.Contracts.Filters
{
    /// <summary>
    /// Filtr zapytania krajów.
    /// </summary>
    public interface IFilterCountryDb
    {
    }
}
