/*
 * Declares a single read that returns the ProductCategoryGroupApi list.
 */
using EvroTec.Hurt.Api.SdkModel.Product;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface IProductCategoryGroupApiAdmin
    {
        List<ProductCategoryGroupApi> GetProductCategoryGroups();
    }
}
