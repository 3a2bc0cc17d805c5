/*
 * Implements IUnitApiAdmin as one-line calls on the executor inherited from UnitApiCustomer, all
 * against the api3/unit route. Each input is copied with ToList before it is sent, and Get returns
 * the response's Items list with no caching.
 */
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel.Unit;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class UnitApiAdmin : UnitApiCustomer, IUnitApiAdmin
    {
        public UnitApiAdmin(IEvrotecApiExecutor executor) : base(executor)
        {
        }
        public List<UnitApi> Get() => _evrotecExecutor.Get<UnitApi>("api3/unit").Items;
        public void Add(IList<UnitApi> units) => _evrotecExecutor.Post("api3/unit", units.ToList(), 100);
        /// <summary>
        /// Add and Update pass 100 to the executor and Remove passes 1000; the executor receives
        /// these values unchanged.
        /// </summary>
        public void Remove(HashSet<long> unitsIds) => _evrotecExecutor.Delete<long>("api3/unit", unitsIds.ToList(), 1000);
        public void Update(IList<UnitApi> units) => _evrotecExecutor.Put("api3/unit", units.ToList(), 100);
    }
}
