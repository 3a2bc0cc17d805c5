/*
 * Values for updating one basket item: cart, item and hash identifiers, description, comments,
 * discount and customer price.
 */
namespace EvroTec.Hurt.Core.Parametry
{
    public class ParameteryDoAktualizacjiKoszyka
    {
        public long CartId { get; set; }
        public long ItemId { get; set; }
        public string Description { get; set; }
        public decimal Discount { get; set; }
        public decimal PriceForCustomer { get; set; }
        public string Comments { get; set; }
        public long ItemHash { get; set; }
    }
}
