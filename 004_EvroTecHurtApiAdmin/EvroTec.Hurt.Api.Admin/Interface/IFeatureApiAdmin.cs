/*
 * Extends IFeatureApiCustomer. Both reads return FeatureApi values keyed by long: Get requires a
 * fromSync flag with no default, and GetFeaturesForAttribute takes an int attribute id.
 */
using EvroTec.Hurt.Api.Customer.Interface;
using EvroTec.Hurt.Api.SdkModel.Feature;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface IFeatureApiAdmin : IFeatureApiCustomer
    {
        Dictionary<long, FeatureApi> Get(bool fromSync);
        Dictionary<long, FeatureApi> GetFeaturesForAttribute(int attributeId);
        void Add(IList<FeatureApi> features);
        void Update(IList<FeatureApi> features);
        void Delete(HashSet<long> featuresIds);
    }
}
