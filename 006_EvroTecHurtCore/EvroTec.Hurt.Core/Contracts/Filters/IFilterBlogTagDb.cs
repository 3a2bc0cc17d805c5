namespace EvroTec.Hurt.Core.Contracts.Filters
{
    /// <summary>
    /// Filtr zapytania tagów bloga.
    /// </summary>
    public interface IFilterBlogTagDb
    {
    }
}
