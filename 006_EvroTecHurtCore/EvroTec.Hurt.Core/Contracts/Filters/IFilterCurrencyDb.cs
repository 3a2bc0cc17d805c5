namespace EvroTec.Hurt.Core.Contracts.Filters
{
    /// <summary>
    /// Filtr zapytania walut.
    /// </summary>
    public interface IFilterCurrencyDb
    {
    }
}
