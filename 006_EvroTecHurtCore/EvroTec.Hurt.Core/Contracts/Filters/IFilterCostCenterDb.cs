namespace EvroTec.Hurt.Core.Contracts.Filters
{
    /// <summary>
    /// Filtr zapytania miejsc kosztów.
    /// </summary>
    public interface IFilterCostCenterDb
    {
    }
}
