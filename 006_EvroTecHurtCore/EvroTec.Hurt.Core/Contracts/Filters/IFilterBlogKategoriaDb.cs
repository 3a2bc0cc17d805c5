namespace EvroTec.Hurt.Core.Contracts.Filters
{
    /// <summary>
    /// Filtr zapytania kategorii bloga.
    /// </summary>
    public interface IFilterBlogKategoriaDb
    {
    }
}
