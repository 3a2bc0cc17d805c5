/*
 * Provider contract for client data over the API: adding, updating, listing and deactivating
 * clients, and listing employees and B2B sub-accounts. Every method except the field dictionary
 * acts for a requesting client.
 */
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using System.Collections.Generic;
using System.Reflection;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IClientApiProvider
    {
        /// <summary>
        /// Add and update also receive the properties to update as reflection PropertyInfo objects.
        /// </summary>
        void AddClientsApi(List<ClientDto> clients, ClientLightDto requestingClient, PropertyInfo[] propertiesToUpdate);
        void UpdateClientsApi(List<ClientDto> clients, ClientLightDto requestingClient, PropertyInfo[] propertiesToUpdate);
        long[] GetClientsIds(ClientLightDto requestingClient);
        List<ClientDto> GetClientsApi(ClientLightDto requestingClient);
        List<ClientDto> GetEmployeesApi(ClientLightDto requestingClient);
        void DeactivateClientsApi(long[] clientsIds, ClientLightDto requestingClient);
        /// <summary>
        /// Returns a language-specific string dictionary of client sync fields, filtered by a key
        /// list and value text.
        /// </summary>
        Dictionary<string, string> GetClientSyncFieldPropertiesDictionary(List<string> keyFilter, string valueFilter, int languageId);
        List<ClientDto> GetClientsB2BSubAccountsApi(ClientLightDto requestingClient);
    }
}
