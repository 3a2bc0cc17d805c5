/*
 * Declares ProductCategoryConnectorApi list members for read, update and delete. Deletion takes
 * the connector objects themselves, not ids.
 */
using EvroTec.Hurt.Api.SdkModel.Product;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface IProductCategoryConnectorApiAdmin
    {
        List<ProductCategoryConnectorApi> Get();
        void Update(IList<ProductCategoryConnectorApi> productsCategoriesConnectors);
        void Delete(IList<ProductCategoryConnectorApi> connectors);
    }
}
