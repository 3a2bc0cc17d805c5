namespace EvroTec.Hurt.Core.Contracts.Filters
{
    /// <summary>
    /// Filtr zapytania walut.
    /// </summary>
    public interface IFilterCurrencyDb
    {
        /// <summary> Waluty o podanej nazwie w ERP (np. "PLN"). </summary>
        IFilterCurrencyDb FilterByERPSymbol(string symbol);
    }
}
