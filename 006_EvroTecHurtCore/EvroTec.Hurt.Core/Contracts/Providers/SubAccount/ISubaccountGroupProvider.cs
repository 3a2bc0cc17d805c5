/*
 * Declares subaccount-group operations for a requesting client: saving with Put, deleting, and
 * fetching one group or all of them as a dictionary keyed by int id. It also builds string
 * dictionaries for the API and admin views and offers existence and validation checks.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.Subaccount;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers.SubAccount
{
    public interface ISubaccountGroupProvider
    {
        void Put(SubaccountGroupDto subaccountGroupDto, ClientLightDto requestingClient, int languageId);
        void Delete(int id, ClientLightDto requestingClient);
        SubaccountGroupDto GetSubaccountGroup(int id, ClientLightDto requestingClient);
        Dictionary<int, SubaccountGroupDto> GetSubaccountGroupDictionary(ClientLightDto requestingClient);
        Dictionary<string, string> GetSubaccountGroupApiDictionary(ClientLightDto requestingClient, List<string> keyFilter, string valueFilter);
        /// <summary>
        /// The admin variant takes an explicit clientId ahead of the requesting client.
        /// </summary>
        Dictionary<string, string> GetSubaccountGroupApiDictionaryForAdminBeta(long clientId, ClientLightDto requestingClient, List<string> keyFilter, string valueFilter);
        void EnsureSubaccountGroupExists(int id, ClientLightDto requestingClient, int languageId);
        void ValidateSubaccountGroupBeforePut(SubaccountGroupDto subaccountGroupDto);
    }
}
