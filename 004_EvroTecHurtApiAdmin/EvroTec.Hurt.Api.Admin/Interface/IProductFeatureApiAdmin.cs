/*
 * Declares ProductFeatureApi members. The onlyFromSync parameter of Get defaults to false, so a
 * bare Get() passes false, and deletion takes whole entries rather than ids.
 */
using EvroTec.Hurt.Api.SdkModel.Product;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface IProductFeatureApiAdmin
    {
        List<ProductFeatureApi> Get(bool onlyFromSync = false);
        List<ProductFeatureApi> GetFeaturesForGivenAttribute(int attributeId);
        void Delete(List<ProductFeatureApi> productFeatures);
        void Add(IList<ProductFeatureApi> productsCategories);
    }
}
