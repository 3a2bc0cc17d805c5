/*
 * Declares one member, which takes an int count of emails to send.
 */
namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface INewsletterCampaignApiAdmin
    {
        void SendNewsletterCampaignEmails(int numberOfEmailsToSend);
    }
}
