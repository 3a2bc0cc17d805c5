/*
 * Sets an optional limit amount for one offer within a limit template, with a flag marking
 * acceptance as not required.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Subaccount
{
    public class LimitForOfferDto
    {
        public int Id { get; set; }
        public int LimitTemplateId { get; set; }
        public long OfferId { get; set; }
        public string OfferName { get; set; }
        public decimal? LimitValue { get; set; }
        public bool AcceptanceNotRequired { get; set; }
    }
}
