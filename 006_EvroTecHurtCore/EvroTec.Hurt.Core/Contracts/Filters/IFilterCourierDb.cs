namespace EvroTec.Hurt.Core.Contracts.Filters
{
    /// <summary>
    /// Filtr zapytania kurierów.
    /// </summary>
    public interface IFilterCourierDb
    {
    }
}
