namespace EvroTec.Hurt.Core.Contracts.Filters
{
    /// <summary>
    /// Filtr zapytania wpisów bloga.
    /// </summary>
    public interface IFilterBlogWpisDb
    {
    }
}
