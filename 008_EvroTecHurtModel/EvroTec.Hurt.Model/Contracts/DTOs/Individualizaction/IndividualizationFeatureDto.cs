/*
 * Links one individualization to one feature by their ids, optionally carrying the feature DTO
 * itself.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Individualizaction
{
    public class IndividualizationFeatureDto
    {
        public int IndividualizationId { get; set; }
        public long FeatureId { get; set; }

        public Feature.FeatureDto Feature { get; set; }
    }
}
