/*
 * Groups a limit template with its per-offer limits for preview.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Subaccount
{
    public class LimitTemplatePreviewDto
    {
        public LimitTemplateDto LimitTemplate { get; set; }
        public LimitForOfferDto[] LimitForOffers { get; set; }
    }
}
