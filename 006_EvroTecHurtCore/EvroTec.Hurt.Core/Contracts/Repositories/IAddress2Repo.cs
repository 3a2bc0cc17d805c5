/*
 * Declares storage of addresses, their links to clients, and blocked addresses. Addresses are
 * AddressDto records with long ids. Client links and blocks use ClientAddressApi and
 * BlockedAddressApi and are added and removed through params arrays.
 */
namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    using System;
    using Api.SdkModel.Address;
    using EvroTec.Hurt.Core.Contracts.Filters;

    public interface IAddress2Repo
    {
        /// <summary>
        /// The filter defaults to null, so Get() may be called with no argument.
        /// </summary>
        AddressDto[] Get(Action<IFilterAddress2Db> filter = null);
        AddressDto GetSingle(long addressId, Action<IFilterAddress2Db> filter = null);
        AddressDto[] GetSync();
        long AddAddress(AddressDto address);
        void AssignAddressToClient(long addressId, long clientId, bool isOneTimeAddress);
        long GetAddressId(AddressDto address);
        /// <summary>
        /// There are three Delete overloads: one id, one id with a one-time flag, or an array of
        /// ids.
        /// </summary>
        void Delete(long addressId);
        void Delete(long addressId, bool oneTimeAddress);
        void Delete(long[] addressesIds);
        void AddAddresses(AddressDto[] addresses);
        void UpdateAddresses(AddressDto[] addresses);
        void ReplaceAdresB2BWithErp(long addressIdB2B, AddressDto addressERP);
        void AddClientAddress(params ClientAddressApi[] clientAddresses);
        /// <summary>
        /// newAddressId is nullable, so null is an accepted value.
        /// </summary>
        void ReplaceClientDefaultAndMainAddress(long addressId, long? newAddressId);
        void DeleteClientAddress(params ClientAddressApi[] clientsAddressesToDelete);
        ClientAddressApi[] GetClientAddress();
        /// <summary>
        /// Besides the links, this returns explainedQuery through an out string.
        /// </summary>
        ClientAddressApi[] GetClientAddress(Action<IFilterClientAddressDb> filters, out string explainedQuery);
        BlockedAddressApi[] GetBlockedAddresses();
        void AddBlockedAddresses(params BlockedAddressApi[] blockedAddresses);
        void DeleteBlockedAddresses(params BlockedAddressApi[] blockedAddresses);
        void CheckAndUpdateClientAddress(long addressId, long clientId, bool isOneTimeAddress);
    }
}
