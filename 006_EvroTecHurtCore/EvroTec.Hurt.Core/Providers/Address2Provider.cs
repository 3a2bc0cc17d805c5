/*
 * Reads single addresses from the Adres table and manages their links to clients in KlientAdres,
 * through IDaneDostep and its OrmLite connection. GetSingle builds an AddressDto in one SQL query
 * and then attaches the country. One Delete overload drops only links; the other drops this
 * client's link and the address row. GetClientAddresses lists the links chosen by a filter
 * delegate. All other IAddress2Provider members throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.Filters;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.Repositories;
using EvroTec.Hurt.Model.Interfaces;
using ServiceStack.OrmLite;

namespace EvroTec.Hurt.Core.Providers
{
    /// <summary>
    /// Adresy (tabela Adres) i ich przypisania do klientów (KlientAdres; OneTimeAddress - adres jednorazowy).
    /// </summary>
    public class Address2Provider : IAddress2Provider
    {
        private readonly IDaneDostep daneDostep;

        public Address2Provider(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        /// <summary> Adres o podanym Id z krajem; jednorazowy, gdy tak jest przypisany któremuś klientowi; null, gdy go nie ma. </summary>
        public AddressDto GetSingle(long addressId, int languageId)
        {
            // OneTimeAddress is computed here, not read from Adres: it is true when any client
            // links this address with OneTimeAddress = 1, not only a particular client.
            // DataDodania is exposed as CreatedDate.
            var adres = daneDostep.PobierzWgSql<AddressDto>(
                @"SELECT a.*, a.DataDodania AS CreatedDate,
                         EXISTS (SELECT 1 FROM KlientAdres k WHERE k.AdresId = a.Id AND k.OneTimeAddress = 1) AS OneTimeAddress
                  FROM Adres a WHERE a.Id = @addressId", new { addressId }).FirstOrDefault();
            // Runs only when an address was found and has a CountryId; otherwise the DTO, or null,
            // is returned unchanged. languageId is not used, and the country is read without
            // translation.
            if (adres?.CountryId != null)
            {
                adres.Country = new CountryRepo(daneDostep.DbORM).GetSingleWithoutTranslation(adres.CountryId.Value);
            }
            return adres;
        }

        /// <summary> Odpina adres od klienta (tylko przypisanie jednorazowe albo tylko stałe). </summary>
        public void Delete(IKlient client, long addressId, bool oneTimeAddress)
        {
            // Removes only this client's link rows with the given OneTimeAddress flag. The Adres
            // row stays, as do links from other clients or with the other flag value. The
            // anonymous member client.Id is named Id, which binds to @Id.
            daneDostep.DbORM.ExecuteSql("DELETE FROM KlientAdres WHERE KlientId = @Id AND AdresId = @addressId AND OneTimeAddress = @oneTimeAddress",
                new { client.Id, addressId, oneTimeAddress });
        }

        /// <summary> Usuwa adres razem z jego przypisaniem do klienta. </summary>
        public void Delete(IKlient client, long addressId)
        {
            // This client's link rows go first. The Adres row is then deleted by Id alone, so
            // links from other clients to the same address are not removed by this method.
            daneDostep.DbORM.ExecuteSql("DELETE FROM KlientAdres WHERE KlientId = @Id AND AdresId = @addressId", new { client.Id, addressId });
            daneDostep.DbORM.ExecuteSql("DELETE FROM Adres WHERE Id = @addressId", new { addressId });
        }

        /// <summary> Przypisania klient-adres spełniające warunki filtra. </summary>
        public ClientAddressApi[] GetClientAddresses(Action<IFilterClientAddressDb> filter)
        {
            var filtr = new FilterClientAddressDb();
            filter(filtr);
            // filter is invoked without a null check, so it must not be null. Where is appended
            // right after the table name and must bring its own leading space. The columns are
            // renamed to ClientId and AddressId to fill ClientAddressApi.
            return daneDostep.PobierzWgSql<ClientAddressApi>("SELECT KlientId AS ClientId, AdresId AS AddressId FROM KlientAdres" + filtr.Where, filtr.Parametry).ToArray();
        }

        #region Niewołane przez zadania tego wydania

        /// <summary>
        /// Everything below is implemented explicitly for IAddress2Provider and throws
        /// NotSupportedException when called.
        /// </summary>
        AddressDto[] IAddress2Provider.GetClientAddresses(IKlient client, bool includeSubAccountsAddresses, bool includeParentAccountAddresses, long[] addrressesIds, string searchPhrase, int? languageId) => throw new NotSupportedException();
        AddressDto[] IAddress2Provider.GetAddressesForBasket(KoszykBll basket, IKlient currentLoggedClient, out AddressDto currentBasketAddress, long[] addrressesIdsToFilter, string searchPhrase) => throw new NotSupportedException();
        AddressDto[] IAddress2Provider.GetClientAddressesByBasketSettings(IKlient client, bool useBasketSettings, long[] addressesIdsToFilter) => throw new NotSupportedException();
        AddressDto[] IAddress2Provider.GetAllSync() => throw new NotSupportedException();
        long IAddress2Provider.AddAddressToDbAndClient(IKlient client, AddressDto addressDto) => throw new NotSupportedException();
        long IAddress2Provider.CheckIfAddressExists(IKlient client, AddressDto addressDto, out bool existsOnCurrenctClient) => throw new NotSupportedException();
        AddressDto IAddress2Provider.FindAndAssignAddressToClient(IKlient client, AddressDto address, bool isOneTimeAddress) => throw new NotSupportedException();
        string IAddress2Provider.TryGetValidPostalCodeRegex(long countryId) => throw new NotSupportedException();
        void IAddress2Provider.DeleteSync(long[] addressesIds) => throw new NotSupportedException();
        void IAddress2Provider.UpdateAddressesSync(List<AddressDto> addresses) => throw new NotSupportedException();
        void IAddress2Provider.ReplaceAdresB2BWithErp(long addressIdB2B, AddressInOrder addressInOrder) => throw new NotSupportedException();
        void IAddress2Provider.AddAddressesSync(List<AddressDto> addresses) => throw new NotSupportedException();
        void IAddress2Provider.AddAddress(AddressDto address) => throw new NotSupportedException();
        void IAddress2Provider.DeleteClientAddressesSync(List<ClientAddressApi> clientAddressToDelete) => throw new NotSupportedException();
        void IAddress2Provider.AddClientAddressesSync(ClientAddressApi[] clientAddresses) => throw new NotSupportedException();
        ClientAddressApi[] IAddress2Provider.GetClientAddressesSync() => throw new NotSupportedException();
        BlockedAddressApi[] IAddress2Provider.GetBlockedAddresses() => throw new NotSupportedException();
        void IAddress2Provider.AddBlockedAddresses(BlockedAddressApi[] blockedAddresses) => throw new NotSupportedException();
        void IAddress2Provider.DeleteBlockedAddresses(BlockedAddressApi[] blockedAddresses) => throw new NotSupportedException();
        void IAddress2Provider.AddAddressesToDbAndClient(IKlient client, List<AddressDto> addressesDto) => throw new NotSupportedException();
        void IAddress2Provider.UpdateAddress(IKlient client, AddressDto addressDto) => throw new NotSupportedException();
        AddressDto[] IAddress2Provider.GetAddressesByIdsWithoutValidator(int languageId, params long[] addressesIds) => throw new NotSupportedException();

        #endregion
    }
}
