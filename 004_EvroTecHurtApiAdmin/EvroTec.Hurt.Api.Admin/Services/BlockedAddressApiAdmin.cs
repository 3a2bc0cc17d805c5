/*
 * Reads, adds and removes blocked addresses on the api3/blockedAddress route through the executor
 * inherited from the customer service.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class BlockedAddressApiAdmin : BlockedAddressApiCustomer, IBlockedAddressApiAdmin
    {
        public BlockedAddressApiAdmin(IEvrotecApiExecutor executor) : base(executor) { }

        public List<BlockedAddressApi> GetBlockedAddresses()
        {
            return _evrotecExecutor.Get<BlockedAddressApi>("api3/blockedAddress").Items;
        }

        public void AddBlockedAddress(List<BlockedAddressApi> clientAddresses)
        {
            // The caller's list is passed as is, without the ToList copy other services in this
            // document make.
            _evrotecExecutor.Post<BlockedAddressApi>("api3/blockedAddress", clientAddresses);
            return;
        }

        public void DeleteBlockedAddress(List<BlockedAddressApi> clientAddresses)
        {
            // Deletion sends whole BlockedAddressApi objects rather than ids, unlike the id-based
            // deletes elsewhere here.
            _evrotecExecutor.Delete<BlockedAddressApi>("api3/blockedAddress", clientAddresses);
        }

    }
}
