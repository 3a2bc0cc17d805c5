/*
 * Declares storing and validating responses to custom user notifications.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.CustomUserNotification;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Contracts.Providers.CustomUserNotification
{
    public interface ICustomUserNotificationResponseProvider
    {
        /// <summary>
        /// Records a string array of responses together with the client id and an IP address
        /// string.
        /// </summary>
        void Create(long notificationId, string[] responses, long clientId, string ipAddress);
        /// <summary>
        /// Returns the notification ids for one client as a long array.
        /// </summary>
        long[] GetDisplayedNotificationIds(long clientId);
        void ValidateResponsesForCustomUserNotification(CustomUserNotificationDto notification, string[] responseKeys);
        /// <summary>
        /// Checks the notification DTO on its own, with no response keys, unlike the method above.
        /// </summary>
        void ValidateResponsesForResponseType(CustomUserNotificationDto notificationDto);
    }
}
