/*
 * Reads and writes price levels through the inherited executor, with all four calls sharing the
 * Route constant. Add and Update copy the caller's list and pass a batch limit of 100, including
 * on the PUT. Delete sends int ids with a limit of 1000.
 */
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class PriceLevelApiAdmin : PriceLevelApiCustomer, IPriceLevelApiAdmin
    {
        private const string Route = "api3/price-levels";
        
        public PriceLevelApiAdmin(IEvrotecApiExecutor executor) : base(executor)
        {
        }

        public List<PriceLevelApi> Get()
        {
            return _evrotecExecutor.Get<PriceLevelApi>(Route).Items;
        }

        public void Update(IList<PriceLevelApi> payload)
        {
            var priceLevels = payload.ToList();
            _evrotecExecutor.Put(Route, priceLevels, 100);
        }

        public void Delete(HashSet<int> ids)
        {
            _evrotecExecutor.Delete(Route, ids.ToList(), 1000);
        }

        public void Add(IList<PriceLevelApi> payload)
        {
            var priceLevels = payload.ToList();
            _evrotecExecutor.Post(Route, priceLevels, 100);
        }
    }
}
