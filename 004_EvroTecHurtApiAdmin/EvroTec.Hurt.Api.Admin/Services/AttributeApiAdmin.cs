/*
 * Admin operations for attributes on the api3/attribute route, layered on the customer attribute
 * service and its inherited executor. Reads return a dictionary indexed by attribute Id, while
 * add, update and delete send whole batches of objects or ids.
 */
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel.Attribute;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class AttributeApiAdmin : AttributeApiCustomer, IAttributeApiAdmin
    {
        public AttributeApiAdmin(IEvrotecApiExecutor executor) : base(executor) { }

        public Dictionary<int, AttributeApi> Get()
        {
            // ToDictionary keys each item by Id and throws ArgumentException if the response holds
            // two attributes with the same Id, so one duplicate fails the whole read.
            return _evrotecExecutor.Get<AttributeApi>("api3/attribute").Items.ToDictionary(x => x.Id, x => x);
        }

        public void Add(IList<AttributeApi> addresses)
        {
            _evrotecExecutor.Post<AttributeApi>("api3/attribute", addresses.ToList());
            return;
        }

        public void Delete(HashSet<long> addressesIds)
        {
            // The HashSet keeps ids distinct before they are copied into a list.
            _evrotecExecutor.Delete<long>("api3/attribute", addressesIds.ToList());
        }

        public void Update(IList<AttributeApi> addresses)
        {
            _evrotecExecutor.Put<List<AttributeApi>>("api3/attribute", addresses.ToList());
            return;
        }
    }
}
