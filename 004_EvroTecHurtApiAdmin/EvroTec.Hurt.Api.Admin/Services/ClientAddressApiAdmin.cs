/*
 * Admin access to client addresses on the api3/clientAddress route, built on the customer
 * client-address service and its inherited executor.
 */
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class ClientAddressApiAdmin : ClientAddressApiCustomer, IClientAddressApiAdmin
    {
        public ClientAddressApiAdmin(IEvrotecApiExecutor executor) : base(executor) { }

        public List<ClientAddressApi> GetClientAddresses()
        {
            return _evrotecExecutor.Get<ClientAddressApi>("api3/clientAddress").Items;
        }

        public void AddClientAddress(List<ClientAddressApi> clientAddresses)
        {
            // ToList makes a shallow copy, so adding or removing items in the caller's list
            // afterwards does not change the list that was passed on.
            _evrotecExecutor.Post<ClientAddressApi>("api3/clientAddress", clientAddresses.ToList());
            return;
        }

        public void DeleteClientAddress(List<ClientAddressApi> clientAddressesIds)
        {
            // The list holds whole ClientAddressApi objects, and these are what the delete sends.
            _evrotecExecutor.Delete<ClientAddressApi>("api3/clientAddress", clientAddressesIds.ToList());
        }

    }
}
