/*
 * Holds the quantity Ilosc of one named lot of a product.
 */
namespace EvroTec.Hurt.Api.SdkModel.Product
{
    public class ProductLOTApi
    {
        public long Id { get; set; }

        public string NazwaPartii { get; set; }

        public long ProduktId { get; set; }

        public decimal Ilosc { get; set; }
    }
}
