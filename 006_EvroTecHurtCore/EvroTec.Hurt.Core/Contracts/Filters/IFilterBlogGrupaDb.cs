namespace EvroTec.Hurt.Core.Contracts.Filters
{
    /// <summary>
    /// Filtr zapytania grup bloga.
    /// </summary>
    public interface IFilterBlogGrupaDb
    {
    }
}
