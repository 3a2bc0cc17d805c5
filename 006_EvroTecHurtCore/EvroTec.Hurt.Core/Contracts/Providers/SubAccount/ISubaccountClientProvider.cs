/*
 * Declares subaccount-client operations: creating and updating subaccount clients, listing ids or
 * clients visible to a requester, resolving the parent and organisation clients, and validation
 * and guard methods that take a language id. It also translates messages with format parameters
 * and builds string dictionaries of candidate parent clients for the API and admin views.
 */
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers.SubAccount
{
    public interface ISubaccountClientProvider
    {
        void Create(ClientDto subaccountClientDto, ClientLightDto requestingClient);
        /// <summary>
        /// Unlike Create, Update takes a full ClientDto as the requester plus a language id.
        /// </summary>
        void Update(ClientDto subaccountClientDto, ClientDto requestingClient, int languageId);
        long[] GetVisibleSubaccountIds(ClientLightDto requestingClient, bool onlyActive);
        ClientDto[] GetSubaccountClients(ClientLightDto requestingClient, bool onlyActive);
        ClientDto GetParentClient(ClientLightDto requestingClient);
        ClientDto GetOrganisationClient(ClientLightDto requestingClient);
        ClientDto GetSubaccountClient(long clientId, ClientLightDto requestingClient);
        void ValidateSubaccountClientBeforePut(ClientDto subaccountClientDto, ClientDto requestingClient, int languageId);
        void EnsureSubaccountClientDoesNotHaveAnySubaccounts(ClientLightDto subaccountClient, int languageId);
        /// <summary>
        /// params lets callers list format arguments inline; with none, an empty array is passed.
        /// </summary>
        string GetTranslation(string message, int languageId, params object[] parameters);
        Dictionary<string, string> GetParentClientsForSubaccountApiDictionary(ClientDto requestingClient, int languageId, List<string> keyFilter, string valueFilter);
        Dictionary<string, string> GetParentClientsForSubaccountApiDictionaryForAdminBeta(long clientId, ClientDto requestingClient, int languageId, List<string> keyFilter, string valueFilter);
    }
}
