/*
 * Admin-side client for product-to-category connector records. It extends the customer service and
 * uses its inherited executor to read, post and delete connectors on the same
 * api3/productCategoryConnector route. Each method makes a single executor call and keeps no local
 * state.
 */
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel.Product;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class ProductCategoryConnectorApiAdmin : ProductCategoryConnectorApiCustomer, IProductCategoryConnectorApiAdmin
    {
        public ProductCategoryConnectorApiAdmin(IEvrotecApiExecutor executor) : base(executor)
        {

        }

        public List<ProductCategoryConnectorApi> Get()
        {
            return _evrotecExecutor
                .Get<ProductCategoryConnectorApi>("api3/productCategoryConnector")
                .Items;
        }

        public void Update(IList<ProductCategoryConnectorApi> productsCategoriesConnectors)
        {
            // ToList turns the incoming IList into a new List before posting, so any IList
            // implementation can be passed in.
            _evrotecExecutor.Post("api3/productCategoryConnector", productsCategoriesConnectors.ToList(), 100);
        }

        public void Delete(IList<ProductCategoryConnectorApi> connectors)
        {
            _evrotecExecutor.Delete("api3/productCategoryConnector", connectors.ToList(), 1000);
        }
    }
}
