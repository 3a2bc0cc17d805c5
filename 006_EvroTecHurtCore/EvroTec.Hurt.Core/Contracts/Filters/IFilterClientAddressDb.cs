namespace EvroTec.Hurt.Core.Contracts.Filters
{
    /// <summary>
    /// Filtr zapytania powiązań klient-adres.
    /// </summary>
    public interface IFilterClientAddressDb
    {
        void ByAddressId(long addressId);
    }
}
