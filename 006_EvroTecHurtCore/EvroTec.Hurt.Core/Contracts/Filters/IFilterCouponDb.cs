namespace EvroTec.Hurt.Core.Contracts.Filters
{
    /// <summary>
    /// Filtr zapytania kuponów.
    /// </summary>
    public interface IFilterCouponDb
    {
    }
}
