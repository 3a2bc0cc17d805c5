/*
 * Mutable data holder for one newsletter message: its receiver, products, reply and target
 * addresses, title, planned send date, rendered template body, campaign id and an error text. It
 * has no behaviour of its own.
 */
using System;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Maile
{
    public class NewsletterCampaignMailModel
    {
        public IKlient Receiver { get; set; }

        public IProduktKlienta[] Products { get; set; }

        public string EmailAddressToReceiveResponse { get; set; }

        public string Title { get; set; }

        public string EmailAddressToSendMessageTo { get; set; }

        public DateTime? PlannedSendDate { get; set; }

        public string RenderedEmailTemplate { get; set; }

        public int NewsletterCampaignId { get; set; }

        public string Error { get; set; }
    }
}
