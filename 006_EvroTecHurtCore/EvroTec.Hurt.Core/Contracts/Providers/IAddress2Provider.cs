/*
 * Address provider with three groups of members. Client-facing reads filter by client, basket, ids
 * or search phrase. Writes add, update, assign or delete addresses for a client. Sync methods work
 * in bulk on addresses, client-address links and blocked addresses.
 */
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
  public interface IAddress2Provider
  {
    /// <summary>
    /// The two include flags default to false. The ids, search phrase and language are optional and
    /// default to null.
    /// </summary>
    AddressDto[] GetClientAddresses(IKlient client, bool includeSubAccountsAddresses = false, bool includeParentAccountAddresses = false, long[] addrressesIds = null, string searchPhrase = null, int? languageId = null);

    /// <summary>
    /// Besides the list, returns through the out parameter the address tied to the given basket.
    /// </summary>
    AddressDto[] GetAddressesForBasket(KoszykBll basket, IKlient currentLoggedClient, out AddressDto currentBasketAddress, long[] addrressesIdsToFilter = null, string searchPhrase = null);

    /// <summary>
    /// useBasketSettings decides whether basket settings shape the result.
    /// </summary>
    AddressDto[] GetClientAddressesByBasketSettings(IKlient client, bool useBasketSettings, long[] addressesIdsToFilter = null);

    AddressDto GetSingle(long addressId, int languageId);

    AddressDto[] GetAllSync();

    long AddAddressToDbAndClient(IKlient client, AddressDto addressDto);

    /// <summary>
    /// Returns a long id and reports through the out flag whether the address exists on the given
    /// client.
    /// </summary>
    long CheckIfAddressExists(IKlient client, AddressDto addressDto, out bool existsOnCurrenctClient);

    /// <summary>
    /// isOneTimeAddress marks the address being assigned as one-time.
    /// </summary>
    AddressDto FindAndAssignAddressToClient(IKlient client, AddressDto address, bool isOneTimeAddress);

    /// <summary>
    /// Delete overload with an extra one-time flag. The overload below takes only client and id.
    /// </summary>
    void Delete(IKlient client, long addressId, bool oneTimeAddress);

    string TryGetValidPostalCodeRegex(long countryId);

    void Delete(IKlient client, long addressId);

    /// <summary>
    /// Bulk removal by ids, without a client argument.
    /// </summary>
    void DeleteSync(long[] addressesIds);

    void UpdateAddressesSync(List<AddressDto> addresses);

    /// <summary>
    /// Swaps the B2B address with the given id for the ERP address in the order.
    /// </summary>
    void ReplaceAdresB2BWithErp(long addressIdB2B, AddressInOrder addressInOrder);

    void AddAddressesSync(List<AddressDto> addresses);

    void AddAddress(AddressDto address);

    /// <summary>
    /// Removes client-address links in bulk, taking a List, while the add method below takes an
    /// array.
    /// </summary>
    void DeleteClientAddressesSync(List<ClientAddressApi> clientAddressToDelete);

    void AddClientAddressesSync(ClientAddressApi[] clientAddresses);

    ClientAddressApi[] GetClientAddressesSync();

    /// <summary>
    /// Filtered lookup in which the caller's Action configures an IFilterClientAddressDb.
    /// </summary>
    ClientAddressApi[] GetClientAddresses(Action<EvroTec.Hurt.Core.Contracts.Filters.IFilterClientAddressDb> filter);

    /// <summary>
    /// Blocked addresses have their own get, add and delete set.
    /// </summary>
    BlockedAddressApi[] GetBlockedAddresses();

    void AddBlockedAddresses(BlockedAddressApi[] blockedAddresses);

    void DeleteBlockedAddresses(BlockedAddressApi[] blockedAddresses);

    /// <summary>
    /// Adds several addresses for one client in a single call.
    /// </summary>
    void AddAddressesToDbAndClient(IKlient client, List<AddressDto> addressesDto);

    void UpdateAddress(IKlient client, AddressDto addressDto);

    /// <summary>
    /// Returns addresses by ids, it won't validate access, its for validated access from another providers, using addresses within addresses id in their object
    /// </summary>
    /// <param name="languageId"></param>
    /// <param name="addressesIds"></param>
    /// <returns></returns>
    AddressDto[] GetAddressesByIdsWithoutValidator(int languageId, params long[] addressesIds);
  }
}
