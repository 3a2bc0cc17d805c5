/*
 * Carries one log entry: when and in which module it happened, its level, message, exception text
 * and stack trace, the URL and user involved, and whether it came from synchronization.
 */
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using System;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Log
{
    public class LogDto
    {
        public int Id { get; set; }
        public DateTime Date { get; set; }
        public string Module { get; set; }
        public EvroTec.Hurt.Api.SdkModel.SdkEnum.LogLevel LogLevel { get; set; }
        public string Description { get; set; }
        public string Exception { get; set; }
        public string StackTrace { get; set; }
        public string Message { get; set; }
        public string Url { get; set; }
        public string User { get; set; }
        public bool IsSyncLog { get; set; }
    }
}
