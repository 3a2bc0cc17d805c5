namespace EvroTec.Hurt.Core.Contracts.Filters
{
    /// <summary>
    /// Filtr zapytania kodów kuponów.
    /// </summary>
    public interface IFilterCouponCodeDb
    {
    }
}
