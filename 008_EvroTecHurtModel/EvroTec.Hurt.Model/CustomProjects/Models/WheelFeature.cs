/*
 * Maps one attribute id to a set of feature ids, which holds no duplicates.
 */
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.CustomProjects.Models
{
    public class WheelFeature
    {
        public int AttributeId { get; set; }

        public HashSet<long> FeatureIds { get; set; }
    }
}
