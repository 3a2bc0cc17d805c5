/*
 * Contract for newsletter campaign messages: the client emails that received a campaign, and
 * deleting its messages, optionally only the unsent ones.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IEmailMessageProvider
    {
        string[] GetClientEmailsWhoHaveReceivedNewsletterCampaign(int newsletterCampaignId);
        void DeleteMessagesByNewsletterCampaignId(int newsletterCampaignId, bool onlyUnsended);
    }
}
