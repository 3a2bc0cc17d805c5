/*
 * Narrows e-mail message queries by addresses, campaign, dates, errors, notification kind, receive
 * data, sandbox, open and send state, format, title and retry count. Every method returns
 * IFilterEmailMessageDb, so a caller chains the criteria it needs on one filter.
 */
using EvroTec.Hurt.Model.Enums;
using System;

namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterEmailMessageDb
    {
        IFilterEmailMessageDb FilterByBCC(string bcc);

        /// <summary>
        /// Though named id, the parameter is params long[], so several ids can be passed;
        /// FilterById is the same.
        /// </summary>
        IFilterEmailMessageDb FilterByCampaignId(params long[] id);

        /// <summary>
        /// The comparer sets how the stored creation date relates to creationDate;
        /// FilterByReceivedDate and FilterByErrorCount use the same pattern.
        /// </summary>
        IFilterEmailMessageDb FilterByCreationDate(DateTime creationDate, ComparerEnum comparer);

        IFilterEmailMessageDb FilterByEmailFrom(string from);

        IFilterEmailMessageDb FilterByEmailSendTo(string sendTo);

        /// <summary>
        /// FilterByErrorMessage takes text, while FilterByErrorOccurred takes a bool.
        /// </summary>
        IFilterEmailMessageDb FilterByErrorMessage(string errorMessage);

        IFilterEmailMessageDb FilterByErrorOccurred(bool errorHasOccurred);

        IFilterEmailMessageDb FilterById(params long[] id);

        IFilterEmailMessageDb FilterByNotificationPriority(PriorytetPowiadomienia notificationPriority);

        IFilterEmailMessageDb FilterByNotificationType(TypPowiadomienia notificationType);

        IFilterEmailMessageDb FilterByReceivedAgent(string receivedAgent);

        IFilterEmailMessageDb FilterByReceivedDate(DateTime receivedDate, ComparerEnum comparer);

        IFilterEmailMessageDb FilterByReceivedIpAddress(string receivedIpAddress);

        IFilterEmailMessageDb FilterBySandbox(bool isFromSandbox);

        IFilterEmailMessageDb FilterByOpened(bool isOpened);

        /// <summary>
        /// IsSent and IsNewsletterCampaing lack the FilterBy prefix but take a bool the same way.
        /// </summary>
        IFilterEmailMessageDb IsSent(bool isSend);

        IFilterEmailMessageDb FilterBySendAsHtml(bool isSendAsHTML);

        IFilterEmailMessageDb FilterByTitle(string title);

        IFilterEmailMessageDb IsNewsletterCampaing(bool isCampaign);

        /// <summary>
        /// Filters by ability to resend e-mail message
        /// </summary>
        /// <param name="errorCount">Count of retries number</param>
        /// <param name="comparer">Comparer</param>
        IFilterEmailMessageDb FilterByErrorCount(int errorCount, ComparerEnum comparer);
    }
}
