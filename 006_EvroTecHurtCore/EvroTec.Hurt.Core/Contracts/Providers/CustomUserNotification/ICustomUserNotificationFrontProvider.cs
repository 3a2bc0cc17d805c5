/*
 * Declares the front-end side of custom user notifications: fetching an unseen notification for
 * the current user, recording responses and setting a cookie value after login. A response can
 * arrive with an explicit notification id or from cookies, and both paths take the requesting
 * client and the site id.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.CustomUserNotification;
using EvroTec.Hurt.Model.Contracts.DTOs.Site;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Contracts.Providers.CustomUserNotification
{
    public interface ICustomUserNotificationFrontProvider
    {
        CustomUserNotificationDto GetFirstUnseenNotificationForCurrentUser(CustomUserNotificationRequestModel customUserNotificationModel);
        /// <summary>
        /// Takes the same request model as GetFirstUnseenNotificationForCurrentUser, plus a
        /// specific notification id.
        /// </summary>
        CustomUserNotificationDto GetUnseenNotificationForCurrentUser(long notificationId, CustomUserNotificationRequestModel customUserNotificationModel);
        void AddResponseForNotification(long notificationId, CustomUserNotificationResponseRequestModel customUserNotificationResponseModel, IKlient requestingClient, int siteId);
        void AddResponseForNotificationFromCookies(CustomUserNotificationResponseRequestModel customUserNotificationResponseModel, IKlient requestingClient, int siteId);
        /// <summary>
        /// Takes the client, a language id and the SiteDto, and returns nothing.
        /// </summary>
        void SetCustomUserNotificationAfterLoginCookieValue(IKlient client, int languageId, SiteDto site);
    }
}
