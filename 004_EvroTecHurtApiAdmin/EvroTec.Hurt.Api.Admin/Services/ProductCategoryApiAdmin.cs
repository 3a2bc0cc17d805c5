/*
 * Extends the customer product category service with admin calls on api3/productCategory. Get keys
 * the returned categories by Id, so a repeated Id throws while the dictionary is built. Update
 * sends the categories with POST and limit 100, and Delete sends the id set as a list with limit
 * 1000.
 */
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel.Product;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class ProductCategoryApiAdmin : ProductCategoryApiCustomer, IProductCategoryApiAdmin
    {
        public ProductCategoryApiAdmin(IEvrotecApiExecutor executor) : base(executor)
        {
        }

        public Dictionary<long, ProductCategoryApi> Get()
        {
            return _evrotecExecutor.Get<ProductCategoryApi>("api3/productCategory").Items.ToDictionary(x => x.Id);
        }

        public void Update(IList<ProductCategoryApi> productsCategories)
        {
            _evrotecExecutor.Post("api3/productCategory", productsCategories.ToList(), maxBatchSize: 100);
        }

        public void Delete(HashSet<long> productsCategoriesToRemoveIds)
        {
            _evrotecExecutor.Delete("api3/productCategory", productsCategoriesToRemoveIds.ToList(), maxBatchSize: 1000);
        }
    }
}
