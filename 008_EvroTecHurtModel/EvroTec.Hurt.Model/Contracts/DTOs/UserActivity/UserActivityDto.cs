/*
 * Records one user action: the client, IP, time and main event, with a list of parameter entries.
 * Each entry points back to the action by UserActivityId and carries a string value.
 */
using EvroTec.Hurt.Model.Enums;
using System;

namespace EvroTec.Hurt.Model.Contracts.DTOs.UserActivity
{
    public class UserActivityDto
    {
        public int Id { get; set; }
        public string ClientIp { get; set; }
        public DateTime Date { get; set; }
        public ZdarzenieGlowne MainEvent { get; set; }
        public UserActivityParamsDto[] UserActivityParams { get; set; }
        public long ClientId { get; set; }
    }

    public class UserActivityParamsDto
    {
        public long Id { get; set; }
        public DzialaniaUzytkownikowParams Param { get; set; }
        public int UserActivityId { get; set; }
        public string Value { get; set; }
    }
}
