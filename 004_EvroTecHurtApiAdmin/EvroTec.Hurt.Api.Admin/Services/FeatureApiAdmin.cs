/*
 * Extends the customer feature service with reads and writes on api3/feature. Both reads turn the
 * returned Items into a dictionary keyed by Id, so a response with a repeated Id makes
 * ToDictionary throw ArgumentException. Writes copy the caller's collection into a list. POST adds
 * with limit 100, PUT updates with no limit, and DELETE removes ids with limit 1000.
 */
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel.Feature;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class FeatureApiAdmin : FeatureApiCustomer, IFeatureApiAdmin
    {
        public FeatureApiAdmin(IEvrotecApiExecutor executor) : base(executor)
        {
        }

        public Dictionary<long, FeatureApi> Get(bool fromSync)
        {
            return _evrotecExecutor.Get<FeatureApi>("api3/feature").Items.ToDictionary(x => x.Id);
        }

        /// <summary>
        /// The attribute id becomes the last path segment, so 7 gives api3/feature/byAttribute/7.
        /// </summary>
        public Dictionary<long, FeatureApi> GetFeaturesForAttribute(int attributeId)
        {
            return _evrotecExecutor.Get<FeatureApi>($"api3/feature/byAttribute/{attributeId}").Items.ToDictionary(x => x.Id);
        }

        public void Add(IList<FeatureApi> features)
        {
            _evrotecExecutor.Post("api3/feature", features.ToList(), maxBatchSize: 100);
        }

        public void Delete(HashSet<long> featuresIds)
        {
            _evrotecExecutor.Delete("api3/feature", featuresIds.ToList(), maxBatchSize: 1000);
        }

        public void Update(IList<FeatureApi> features)
        {
            _evrotecExecutor.Put("api3/feature", features.ToList());
        }
    }
}
