/*
 * Adds admin write operations for addresses on top of the customer address service, sending each
 * call through the inherited _evrotecExecutor. Each method makes one executor call on the
 * api3/address route, and Get returns the Items of the response.
 */
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class AddressApiAdmin : AddressApiCustomer, IAddressApiAdmin
    {
        public AddressApiAdmin(IEvrotecApiExecutor executor) : base(executor) { }


        /// <summary>
        /// Any IList is accepted and copied into a new List with ToList before posting; an empty
        /// list still results in a call.
        /// </summary>
        public void Add(IList<AddressDto> addresses)
        {
            _evrotecExecutor.Post<AddressDto>("api3/address", addresses.ToList());
            return;
        }

        /// <summary>
        /// The single request object is wrapped in a one-element list, so this endpoint receives a
        /// list like the bulk calls do.
        /// </summary>
        public void ReplaceAddressFromB2BToErp(ReplaceAddressApi replaceAddressApi)
        {
            _evrotecExecutor.Put<ReplaceAddressApi>("api3/address/replaceAdresB2BWithErp", new List<ReplaceAddressApi>() { replaceAddressApi });
            return;
        }

        /// <summary>
        /// Taking a HashSet means each id is sent once; it is copied into a list for the request.
        /// </summary>
        public void Delete(HashSet<long> addressesIds)
        {
            _evrotecExecutor.Delete<long>("api3/address", addressesIds.ToList());
        }

        public List<AddressDto> Get()
        {
            return _evrotecExecutor.Get<AddressDto>("api3/address").Items;
        }

        public void Update(IList<AddressDto> addresses)
        {
            _evrotecExecutor.Put<AddressDto>("api3/address", addresses.ToList());
            return;
        }

    }
}
