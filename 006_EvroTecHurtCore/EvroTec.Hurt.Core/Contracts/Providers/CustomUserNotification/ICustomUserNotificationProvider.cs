/*
 * Declares creating, updating, removing and looking up custom user notifications by long id, plus
 * one last-update timestamp.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.CustomUserNotification;
using EvroTec.Hurt.Model.Interfaces;
using System;

namespace EvroTec.Hurt.Core.Contracts.Providers.CustomUserNotification
{
    public interface ICustomUserNotificationProvider
    {
        void CreateNotification(CustomUserNotificationDto notificationDto);
        /// <summary>
        /// Update, remove and lookup take the requesting client and the site id; update and lookup
        /// also take a language id.
        /// </summary>
        void UpdateNotification(long notificationId, CustomUserNotificationDto notificationDto, int languageId, IKlient requestingClient, int siteId);
        void RemoveNotification(long notificationId, IKlient requestingClient, int siteId);
        CustomUserNotificationDto GetSingleNotification(long notificationId, int languageId, IKlient requestingClient, int siteId);
        /// <summary>
        /// Takes no parameters and returns a single DateTime.
        /// </summary>
        DateTime GetCustomUserNotificationsLastUpdateDate();
    }
}
