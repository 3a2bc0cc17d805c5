/*
 * Extends IPriceLevelApiCustomer with PriceLevelApi list read, add and update. Deletion takes a
 * HashSet of int ids rather than long ids.
 */
using EvroTec.Hurt.Api.Customer.Interface;
using EvroTec.Hurt.Api.SdkModel.Address;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface IPriceLevelApiAdmin:IPriceLevelApiCustomer
    {
        List<PriceLevelApi> Get();
        void Add(IList<PriceLevelApi> payload);
        void Update(IList<PriceLevelApi> payload);
        void Delete(HashSet<int> ids);
    }
}
