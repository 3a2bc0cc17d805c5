namespace EvroTec.Hurt.Core.Contracts.Filters
{
    /// <summary>
    /// Filtr zapytania widoczności dla kategorii klientów.
    /// </summary>
    public interface IFilterClientCategoriesVisiblityDb
    {
    }
}
