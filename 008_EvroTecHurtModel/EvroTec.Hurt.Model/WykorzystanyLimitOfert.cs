/*
 * Pairs a product id with an offer name, that offer's limit and the amount of that limit already
 * used.
 */
namespace EvroTec.Hurt.Model
{
    public class WykorzystanyLimitOfert
    {
        public long IdProduktu { get; set; }
        public decimal WykorzystanyLimit { get; set; }
        public decimal LimitNaOfercie { get; set; }
        public string NazwaOferty { get; set; }

        public WykorzystanyLimitOfert() { }
    }
}
