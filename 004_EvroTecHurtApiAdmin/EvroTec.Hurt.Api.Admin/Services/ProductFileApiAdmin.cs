/*
 * Admin client for product files: it reads the full file list, posts new files and deletes the
 * given ones, each through one inherited executor call on api3/productFile. The lists go to the
 * executor as received, without a ToList copy.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel.Product;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;
using EvroTec.Hurt.Api.Admin.Interface;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class ProductFileApiAdmin : ProductFileApiCustomer, IProductFileApiAdmin
    {
        public ProductFileApiAdmin(IEvrotecApiExecutor executor) : base(executor)
        {

        }

        public List<ProductFileApi> Get()
        {
            return _evrotecExecutor.Get<ProductFileApi>("api3/productFile").Items;
        }

        public void Add(List<ProductFileApi> productFiles)
        {
            _evrotecExecutor.Post("api3/productFile", productFiles, 100);
        }

        public void Delete(List<ProductFileApi> productFiles)
        {
            _evrotecExecutor.Delete("api3/productFile", productFiles, 1000);
        }
    }
}
