/*
 * Wraps one response submission: the IP address, the chosen response keys and the request context
 * from CustomUserNotificationRequestModel. The constructor stores each argument as given, without
 * checks, so null keys or a null context pass through unchanged.
 */
using System;

namespace EvroTec.Hurt.Model.Contracts.DTOs.CustomUserNotification
{
    public class CustomUserNotificationResponseRequestModel
    {
        public CustomUserNotificationResponseRequestModel(string ipAddress, string[] responseKeys, CustomUserNotificationRequestModel customUserNotificationModel)
        {
            IpAddress = ipAddress;
            ResponseKeys = responseKeys;
            CustomUserNotificationModel = customUserNotificationModel;
        }

        public String IpAddress { get; set; }
        public string[] ResponseKeys { get; set; }
        public CustomUserNotificationRequestModel CustomUserNotificationModel { get; set; }
    }
}
