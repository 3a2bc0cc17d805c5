/*
 * Admin client for product visibility records on the api3/productVisibility/sync route. Create
 * posts records, Get loads them keyed by Id, and Delete sends a set of ids. The class derives from
 * the customer category service and uses that service's inherited executor.
 */
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel.Product;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class ProductVisibilityApiAdmin : ProductCategoryApiCustomer, IProductVisibilityApiAdmin
    {
        public ProductVisibilityApiAdmin(IEvrotecApiExecutor executor) : base(executor)
        {

        }

        public void Create(IList<ProductVisibilityApi> units)
        {
            _evrotecExecutor.Post("api3/productVisibility/sync", units.ToList(), 100);
        }

        public Dictionary<long, ProductVisibilityApi> Get()
        {
            var response = _evrotecExecutor.Get<ProductVisibilityApi>("api3/productVisibility/sync");
            // ToDictionary throws if two records share the same Id.
            return response.Items.ToDictionary(x => x.Id, x => x);
        }

        public void Delete(HashSet<long> unitsIds)
        {
            _evrotecExecutor.Delete("api3/productVisibility/sync", unitsIds.ToList(), 1000);
        }
    }
}
