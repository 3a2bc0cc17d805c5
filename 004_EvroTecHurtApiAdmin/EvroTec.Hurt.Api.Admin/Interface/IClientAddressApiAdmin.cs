/*
 * Extends IClientAddressApiCustomer with read, add and delete of ClientAddressApi entries.
 * DeleteClientAddress takes ClientAddressApi objects, not ids.
 */
using EvroTec.Hurt.Api.Customer.Interface;
using EvroTec.Hurt.Api.SdkModel.Address;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface IClientAddressApiAdmin : IClientAddressApiCustomer
    {
        List<ClientAddressApi> GetClientAddresses();
        void AddClientAddress(List<ClientAddressApi> clientAddresses);
        void DeleteClientAddress(List<ClientAddressApi> clientAddressesIds);
    }
}
