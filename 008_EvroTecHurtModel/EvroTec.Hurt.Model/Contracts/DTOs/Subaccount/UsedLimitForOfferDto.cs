/*
 * Gives, for one product, the limit amount of its offer, the amount already used and the offer
 * name.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Subaccount
{
    public class UsedLimitForOfferDto
    {
        public long ProductId { get; set; }
        public decimal OfferLimitAmount { get; set; }
        public decimal UsedOfferLimitAmount { get; set; }
        public string OfferName { get; set; }
    }
}
