/*
 * Declares a ProductUnitApi list read, add and removal, with Remove taking whole entries rather
 * than ids.
 */
using EvroTec.Hurt.Api.SdkModel.Product;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface IProductUnitApiAdmin
    {
        List<ProductUnitApi> Get();
        void Add(List<ProductUnitApi> productsUnits);
        void Remove(List<ProductUnitApi> productsUnits);
    }
}
