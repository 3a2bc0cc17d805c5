/*
 * Holds a ShowProducts flag with optional client, client category, product, product category and
 * feature ids. Any id that is not given is null.
 */
namespace EvroTec.Hurt.Api.SdkModel.Product
{
    public class ProductVisibilityApi
    {
        public long Id { get; set; }
        public bool ShowProducts { get; set; }
        public long? ClientId { get; set; }
        public long? ClientCategoryId { get; set; }
        public long? ProductId { get; set; }
        public long? ProductCategoryId { get; set; }
        public long? ProductFeatureId { get; set; }
    }
}
