/*
 * Declares add, delete and read of ProductFileApi lists, with deletion taking whole entries rather
 * than ids.
 */
using EvroTec.Hurt.Api.SdkModel.Product;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface IProductFileApiAdmin
    {
        void Add(List<ProductFileApi> productFiles);
        void Delete(List<ProductFileApi> productFiles);
        List<ProductFileApi> Get();
    }
}
