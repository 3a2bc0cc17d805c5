/*
 * Links a product to a category by their ids.
 */
namespace EvroTec.Hurt.Api.SdkModel.Product
{
    public class ProductCategoryConnectorApi
    {
        public long KategoriaId { get; set; }

        public long ProduktId { get; set; }

        public ProductCategoryConnectorApi()
        { }

        /// <summary>
        /// The argument order is product then category, the reverse of the property order.
        /// </summary>
        public ProductCategoryConnectorApi(long produkt, long kategoria)
        {
            ProduktId = produkt;
            KategoriaId = kategoria;
        }
    }
}
