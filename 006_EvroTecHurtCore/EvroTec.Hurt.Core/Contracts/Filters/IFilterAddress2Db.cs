namespace EvroTec.Hurt.Core.Contracts.Filters
{
    /// <summary>
    /// Filtr zapytania adresów.
    /// </summary>
    public interface IFilterAddress2Db
    {
    }
}
