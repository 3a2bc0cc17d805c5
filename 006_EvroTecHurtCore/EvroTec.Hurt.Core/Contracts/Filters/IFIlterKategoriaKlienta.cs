namespace EvroTec.Hurt.Core.Contracts.Filters
{
    /// <summary>
    /// Filtr zapytania kategorii klientów.
    /// </summary>
    public interface IFIlterKategoriaKlienta
    {
    }
}
