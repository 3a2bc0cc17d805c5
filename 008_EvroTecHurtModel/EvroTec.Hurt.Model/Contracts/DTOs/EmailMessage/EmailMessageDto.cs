/*
 * Email message record covering content, addressing, sending state, errors, planned and actual
 * send times, open tracking and attachment file names. The copy constructor copies every property
 * one to one, so a copy starts as an exact duplicate of its source.
 */
using EvroTec.Hurt.Model.Enums;
using System;

namespace EvroTec.Hurt.Model.Contracts.DTOs.EmailMessage
{
    public class EmailMessageDto
    {
        public EmailMessageDto()
        {
        }

        /// <summary>
        /// A shallow copy: ZalacznikiPliki refers to the same array instance, so changing an
        /// element in the copy also changes it in the original. A null baseObject throws
        /// NullReferenceException.
        /// </summary>
        public EmailMessageDto(EmailMessageDto baseObject)
        {
            Id = baseObject.Id;
            NotificationPriority = baseObject.NotificationPriority;
            Title = baseObject.Title;
            Sent = baseObject.Sent;
            ErrorMessage = baseObject.ErrorMessage;
            ErrorOccurred = baseObject.ErrorOccurred;
            CreationDate = baseObject.CreationDate;
            From = baseObject.From;
            ErrorCount = baseObject.ErrorCount;
            NewsletterCampaignId = baseObject.NewsletterCampaignId;
            To = baseObject.To;
            ReceivedAgent = baseObject.ReceivedAgent;
            ReceivedDate = baseObject.ReceivedDate;
            MessageContent = baseObject.MessageContent;
            ReceivedIpAddress = baseObject.ReceivedIpAddress;
            Bcc = baseObject.Bcc;
            Sandbox = baseObject.Sandbox;
            IsOpened = baseObject.IsOpened;
            SentDate = baseObject.SentDate;
            PlannedSendDate = baseObject.PlannedSendDate;
            ZalacznikiPliki = baseObject.ZalacznikiPliki;
        }

        /// <summary>
        /// A new property must also be added to the copy constructor, or copies will lose its value
        /// without any error.
        /// </summary>
        public long Id { get; set; }
        public string Title { get; set; }
        public string To { get; set; }
        public string From { get; set; }
        public string Bcc { get; set; }
        public DateTime CreationDate { get; set; }
        public bool ErrorOccurred { get; set; }
        public int? NewsletterCampaignId { get; set; }
        public string ErrorMessage { get; set; }
        public bool Sent { get; set; }
        /// <summary>
        /// Nullable, unlike the ErrorOccurred flag, so a message can carry an error flag without a
        /// count.
        /// </summary>
        public int? ErrorCount { get; set; }
        public string ReceivedAgent { get; set; }
        public DateTime? ReceivedDate { get; set; }
        public string ReceivedIpAddress { get; set; }
        public PriorytetPowiadomienia NotificationPriority { get; set; }
        public string MessageContent { get; set; }
        public bool Sandbox { get; set; }
        public bool IsOpened { get; set; }
        public DateTime? SentDate { get; set; }
        public DateTime? PlannedSendDate { get; set; }
        /// <summary>
        /// File names of attachments, shared by reference with any copy made through the copy
        /// constructor.
        /// </summary>
        public string[] ZalacznikiPliki { get; set; }
    }
}
