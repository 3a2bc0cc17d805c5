/*
 * Groups one newsletter campaign with its per-receiver mail models and any error texts, as a plain
 * container with no logic.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Newsletter;

namespace EvroTec.Hurt.Core.Maile
{
    public class NewsletterCampaignSendPlan
    {
        public string[] Errors { get; set; }

        public NewsletterCampaignMailModel[] MailModels { get; set; }

        public NewsletterCampaignDto NewsletterCampaign { get; set; }
    }
}
