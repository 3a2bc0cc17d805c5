/*
 * Describes a newsletter campaign: its content, state, kind and language, and who receives it
 * through listed client ids, client category ids or a receivers type. It also records which
 * products it may show and where replies go.
 */
using EvroTec.Hurt.Model.Enums.Newsletter;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Newsletter
{
    public class NewsletterCampaignDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
        public string Content { get; set; }
        public NewsletterCampaignState State { get; set; }
        public long? ProductFeatureId { get; set; }
        public int LanguageId { get; set; }
        public LanguageDto Language { get; set; }
        /// <summary>
        /// ProductMaxCount and ProductFeatureId are nullable, so a campaign can carry neither a
        /// product limit nor a feature filter.
        /// </summary>
        public int? ProductMaxCount { get; set; }
        public long[] ProductsIds { get; set; }
        public long[] ClientIds { get; set; }
        public long[] ClientCategoryIds { get; set; }
        public string EmailAddressToReceiveResponse { get; set; }
        public NewsletterCampaignKind Kind { get; set; }
        public NewsletterCampaignReceiversType ReceiversType { get; set; }
        /// <summary>
        /// A null StartDate means no start time is set.
        /// </summary>
        public System.DateTime? StartDate { get; set; }
        public bool IsConfigurationInvalid { get; set; }
        public NewsletterResponseReceiverType ResponseToReceiverType { get; set; }
        public int SiteId { get; set; }
        public bool IsProductNewsletter { get; set; }
        public bool ShouldSelectNewsletterCampaignClients { get; set; }
    }
}
