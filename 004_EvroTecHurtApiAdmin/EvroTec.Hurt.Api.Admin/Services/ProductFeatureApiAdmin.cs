/*
 * Admin client for product features that keeps the full feature list in memory after the first
 * read. Get fills this cache lazily and returns new instances built from the cached items. Add and
 * Delete call the API and then clear the cache so the next Get reloads it.
 * GetFeaturesForGivenAttribute always calls the API and never uses the cache.
 */
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel.Product;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;
using EvroTec.Hurt.Api.Admin.Interface;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class ProductFeatureApiAdmin : ProductFeatureApiCustomer, IProductFeatureApiAdmin
    {
        /// <summary>
        /// Cached result of the unfiltered feature read; null means it has not been loaded yet or
        /// was cleared by a write.
        /// </summary>
        private List<ProductFeatureApi> _productFeatures;

        public ProductFeatureApiAdmin(IEvrotecApiExecutor executor) : base(executor)
        {

        }

        public List<ProductFeatureApi> Get(bool onlyFromSync = false)
        {
            if (_productFeatures == null)
            {
                var getResponse = _evrotecExecutor
                    .Get<ProductFeatureApi>("api3/productFeature")
                    .Items;

                // A null item list is not cached, so the next call queries the API again.
                if (getResponse == null)
                {
                    return new List<ProductFeatureApi>();
                }

                _productFeatures = getResponse;
            }

            if (onlyFromSync)
            {
                // Keeps only rows with a positive CechaId and a positive ProduktId; for example, a
                // row with CechaId 5 and ProduktId 0 is dropped.
                return _productFeatures
                    .Where(x => x.CechaId > 0 && x.ProduktId > 0)
                    .Select(x => new ProductFeatureApi(x))
                    .ToList();
            }
            // Each item is wrapped in a new ProductFeatureApi, so callers never receive the cached
            // objects themselves.
            return _productFeatures.Select(x => new ProductFeatureApi(x)).ToList();
        }

        public List<ProductFeatureApi> GetFeaturesForGivenAttribute(int attributeId)
        {
            return _evrotecExecutor
                .Get<ProductFeatureApi>($"api3/productFeature/byAttribute/{attributeId}")
                .Items;
        }

        public void Add(IList<ProductFeatureApi> productsCategories)
        {
            _evrotecExecutor.Post("api3/productFeature", productsCategories.ToList(), 100);
            _productFeatures = null;
        }

        public void Delete(List<ProductFeatureApi> productFeatures)
        {
            _evrotecExecutor.Delete("api3/productFeature", productFeatures, 1000);
            _productFeatures = null;
        }
    }
}
