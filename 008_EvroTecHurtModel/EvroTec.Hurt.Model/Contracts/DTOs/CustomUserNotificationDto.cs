/*
 * Carries a custom user notification: its name and content, an optional activation time, the
 * creation time, how often and in what form it is shown, the response type it expects, an access
 * level and the user responses as key-value pairs. Visibility is kept both as a nullable
 * WidocznoscId and as a VisibilityDto for IObiektWidocznyDlaOkreslonychKlientow, while Id serves
 * IHasLongId.
 */
using ServiceStack.DesignPatterns.Model;
using EvroTec.Hurt.Model.Contracts.DTOs.Visibility;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Enums.Notification;
using EvroTec.Hurt.Model.Api;
using EvroTec.Hurt.Model.Interfaces;
using System;

namespace EvroTec.Hurt.Model.Contracts.DTOs
{
    public class CustomUserNotificationDto : IObiektWidocznyDlaOkreslonychKlientow, IHasLongId
    {
        public long Id { get; set; }

        public long? WidocznoscId { get; set; }

        public VisibilityDto Widocznosc { get; set; }

        public string Name { get; set; }

        public string Content { get; set; }

        public DateTime? ActiveFrom { get; set; }

        public DateTime CreatedDate { get; set; }

        public CustomUserNotificationShowCycle ShowCycle { get; set; }

        public CustomUserNotificationType Type { get; set; }

        public CustomUserNotificationResponseType ResponseType { get; set; }

        public AccesLevel AccessLevel { get; set; }

        public ApiKeyValuePair[] UserResponses { get; set; }
    }
}
