/*
 * A notification shown to users, with a name, optional content, an active window, a creation date,
 * a show cycle, a type, a response type and an access level. UserResponses holds the response
 * options as key-value pairs. It shares the two visibility interfaces with blog posts and print
 * templates, carrying both WidocznoscId and the loaded Widocznosc.
 */
using EvroTec.Hurt.Model.Api;
using EvroTec.Hurt.Model.Contracts.DTOs.Visibility;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Enums.Notification;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Interfaces.Visibility;
using System;

namespace EvroTec.Hurt.Model.Contracts.DTOs.CustomUserNotification
{
    public class CustomUserNotificationDto : IObiektWidocznyDlaOkreslonychKlientow, IObjectVisibleForClientsVisibilityId
    {
        public long Id { get; set; }
        public long? WidocznoscId { get; set; }
        public VisibilityDto Widocznosc { get; set; }
        public string Name { get; set; }
        public string? Content { get; set; }
        public DateTime ActiveFrom { get; set; }
        /// <summary>
        /// ActiveFrom and ActiveTo are non-nullable, so every notification must have both ends of
        /// its window set.
        /// </summary>
        public DateTime ActiveTo { get; set; }
        public DateTime CreatedDate { get; set; }
        public CustomUserNotificationShowCycle ShowCycle { get; set; }
        public CustomUserNotificationType Type { get; set; }
        public CustomUserNotificationResponseType ResponseType { get; set; }
        public AccesLevel AccessLevel { get; set; }

        public ApiKeyValuePair[] UserResponses { get; set; }

    }
}
