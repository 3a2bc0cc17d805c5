/*
 * Admin-side extension of the customer category-group service that adds one read: it fetches all
 * category groups from the sync route through the inherited executor and returns the response
 * items unchanged.
 */
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel.Product;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class ProductCategoryGroupApiAdmin : ProductCategoryGroupApiCustomer, IProductCategoryGroupApiAdmin
    {
        public ProductCategoryGroupApiAdmin(IEvrotecApiExecutor executor) : base(executor)
        {

        }

        public List<ProductCategoryGroupApi> GetProductCategoryGroups()
        {
            return _evrotecExecutor
                .Get<ProductCategoryGroupApi>("api3/productCategoryGroup/sync")
                .Items;
        }
    }
}
