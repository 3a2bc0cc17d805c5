namespace EvroTec.Hurt.Core.Contracts.Filters
{
    /// <summary>
    /// Filtr zapytania walut.
    /// </summary>
    public interface IFilterCurrencyDb
    {
        /// <summary> Waluta o podanym symbolu z ERP. </summary>
        IFilterCurrencyDb FilterByERPSymbol(string symbol);
    }
}
