/*
 * Declares adding the client-category links of a Klient and removing them by client id.
 */
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Contracts.Providers.ClientCategory
{
    public interface IClientClientCategoryProvider
    {
        void AddClientClientCategories(Klient client);
        void RemoveClientClientCategories(long clientId);
    }
}
