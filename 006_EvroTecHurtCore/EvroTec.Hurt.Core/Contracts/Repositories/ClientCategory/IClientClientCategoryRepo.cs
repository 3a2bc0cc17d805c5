using EvroTec.Hurt.Model;

namespace EvroTec.Hurt.Core.Contracts.Repositories.ClientCategory;

/// <summary>
/// Add works on a Klient object but Remove takes only an id, so callers must clear the in-memory
/// list themselves.
/// </summary>
public interface IClientClientCategoryRepo
{
    /// <summary>
    /// Dodaje w REJKLI i w przygotowywanym obiekcie klienta listę kategorii klientów: w której działa, i w którą wlazła ale nie działa. 
    /// </summary>
    /// <param name="client">Przygotowany obiekt klienta, do któego trzeba dodać listę kategorii.</param>
    void AddClientClientCategories( Klient client );

    /// <summary>
    /// Usuwa wszystkie kategorie klientów (działające i wlazłe) z REJKLI. NIE usuwa z pamięci obiektu klienta.
    /// </summary>
    void RemoveClientClientCategories( long clientId );
}
