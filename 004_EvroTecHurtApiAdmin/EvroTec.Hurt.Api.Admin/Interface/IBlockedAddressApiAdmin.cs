/*
 * Extends IBlockedAddressApiCustomer with list read, add and delete of BlockedAddressApi entries.
 * Deletion takes whole objects rather than ids, and there is no update member.
 */
using EvroTec.Hurt.Api.Customer.Interface;
using EvroTec.Hurt.Api.SdkModel.Address;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface IBlockedAddressApiAdmin : IBlockedAddressApiCustomer
    {
        List<BlockedAddressApi> GetBlockedAddresses();
        void AddBlockedAddress(List<BlockedAddressApi> clientAddresses);
        void DeleteBlockedAddress(List<BlockedAddressApi> clientAddresses);
    }
}
