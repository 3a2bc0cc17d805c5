/*
 * Extends IAddressApiCustomer with bulk AddressDto operations: a full list read, list add and
 * update, and deletion by a HashSet of long ids. ReplaceAddressFromB2BToErp takes a single
 * ReplaceAddressApi.
 */
using EvroTec.Hurt.Api.Customer.Interface;
using EvroTec.Hurt.Api.SdkModel.Address;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface IAddressApiAdmin : IAddressApiCustomer
    {
        List<AddressDto> Get();
        void Delete(HashSet<long> addressesIds);
        void Add(IList<AddressDto> addresses);
        void Update(IList<AddressDto> addresses);
        void ReplaceAddressFromB2BToErp(ReplaceAddressApi replaceAddressApi);
    }
}
