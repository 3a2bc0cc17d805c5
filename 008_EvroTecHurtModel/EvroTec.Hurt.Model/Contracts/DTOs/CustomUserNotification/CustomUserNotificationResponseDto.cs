/*
 * One stored response: a date, a client id, an IP address, a notification id and the response
 * text. Int64 and String are the same types as long and string.
 */
using System;

namespace EvroTec.Hurt.Model.Contracts.DTOs.CustomUserNotification
{
    public class CustomUserNotificationResponseDto
    {
        public DateTime Date { get; set; }
        public Int64 ClientId { get; set; }
        public String IpAddress { get; set; }
        public Int64 CustomUserNotificationId { get; set; }
        public string Response { get; set; }
    }
}
