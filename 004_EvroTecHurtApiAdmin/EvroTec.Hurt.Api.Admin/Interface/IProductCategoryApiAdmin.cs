/*
 * Declares category members: a read keyed by long, a list update, and deletion by a HashSet of
 * long ids. There is no separate add member.
 */
using EvroTec.Hurt.Api.SdkModel.Product;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface IProductCategoryApiAdmin
    {
        Dictionary<long, ProductCategoryApi> Get();
        void Update(IList<ProductCategoryApi> productsCategories);
        void Delete(HashSet<long> productsCategoriesToRemoveIds);
    }
}
