namespace EvroTec.Hurt.Core.Contracts.Filters
{
    /// <summary>
    /// Filtr zapytania kategorii klientów w widocznościach.
    /// </summary>
    public interface IFilterClientCategoriesInVisibilitiesDb
    {
    }
}
