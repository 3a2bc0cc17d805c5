/*
 * Adds one admin call to the customer newsletter campaign service. It POSTs to
 * api3/newsletterCampaign/send with the given count as the whole request content, passes no batch
 * limit and returns nothing.
 */
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class NewsletterCampaignApiAdmin : NewsletterCampaignApiCustomer, INewsletterCampaignApiAdmin
    {
        public NewsletterCampaignApiAdmin(IEvrotecApiExecutor executor) : base(executor)
        {
        }

        public void SendNewsletterCampaignEmails(int howManyEmailsToTake)
        {
            _evrotecExecutor.Post("api3/newsletterCampaign/send", howManyEmailsToTake);
        }
    }
}
