/*
 * Admin client for product units, with three single executor calls on api3/productUnit: read all,
 * add and remove. The lists go to the executor as received. Remove maps to the executor's Delete
 * call, the same as the Delete methods of the other services.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel.Product;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class ProductUnitApiAdmin : ProductUnitApiCustomer, IProductUnitApiAdmin
    {
        public ProductUnitApiAdmin(IEvrotecApiExecutor executor) : base(executor)
        {

        }

        public List<ProductUnitApi> Get()
        {
            return _evrotecExecutor.Get<ProductUnitApi>("api3/productUnit").Items;
        }

        public void Add(List<ProductUnitApi> productsUnits)
        {
            _evrotecExecutor.Post("api3/productUnit", productsUnits, 100);
        }

        public void Remove(List<ProductUnitApi> productsUnits)
        {
            _evrotecExecutor.Delete("api3/productUnit", productsUnits, 1000);
        }
    }
}
