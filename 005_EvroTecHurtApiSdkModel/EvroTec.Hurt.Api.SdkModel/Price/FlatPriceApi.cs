/*
 * Holds two net prices for one product, one client and one currency, keyed by client and product
 * ids.
 */
namespace EvroTec.Hurt.Api.SdkModel.Price
{
    public class FlatPriceApi
    {
        public long KlientId { get; set; }

        public long ProduktId { get; set; }

        public decimal CenaNettoDokladna { get; set; }

        public decimal CenaHurtowaNetto { get; set; }

        public long WalutaId { get; set; }
    }
}
