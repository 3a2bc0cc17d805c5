/*
 * Declares ProductVisibilityApi members: Create from a list, a read keyed by long, and deletion by
 * a HashSet of long ids. It has no customer base interface.
 */
using EvroTec.Hurt.Api.Customer.Interface;
using EvroTec.Hurt.Api.SdkModel.Product;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface IProductVisibilityApiAdmin
    {
        void Create(IList<ProductVisibilityApi> units);
        Dictionary<long, ProductVisibilityApi> Get();
        void Delete(HashSet<long> unitsIds);
    }
}
