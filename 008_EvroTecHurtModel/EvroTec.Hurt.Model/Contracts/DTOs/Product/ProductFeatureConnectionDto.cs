/*
 * Ties a product to a feature by their ids, with slots to carry the full product and feature
 * objects as well.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Feature;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Product
{
    public class ProductFeatureConnectionDto
    {
        public long Id { get; set; }
        public long ProductFeatureId { get; set; }
        public long ProductId { get; set; }
        public ProductDto Product { get; set; }
        public FeatureDto Feature { get; set; }
    }
}
