/*
 * Links a product family name to an attribute, with the attribute's order and an optional feature
 * order.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Feature
{
    public class FamilyFeatureDto
    {
        public string FamilyName { get; set; }

        public long Pid { get; set; }

        public long Cid { get; set; }

        public int AttributeId { get; set; }

        public int AttributeOrder { get; set; }

        public int? FeatureOrder { get; set; }
    }
}
