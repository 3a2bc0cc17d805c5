/*
 * Extends IAttributeApiCustomer with bulk operations. Get returns AttributeApi values keyed by
 * int, while Delete takes long ids in a HashSet, so any repeated id is passed once.
 */
using EvroTec.Hurt.Api.Customer.Interface;
using EvroTec.Hurt.Api.SdkModel.Attribute;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface IAttributeApiAdmin : IAttributeApiCustomer
    {
        Dictionary<int, AttributeApi> Get();
        void Add(IList<AttributeApi> addresses);
        void Delete(HashSet<long> addressesIds);
        void Update(IList<AttributeApi> addresses);
    }
}
