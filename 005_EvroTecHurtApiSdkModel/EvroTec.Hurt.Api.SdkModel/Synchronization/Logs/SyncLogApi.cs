/*
 * One synchronization log entry: the time, module, LogLevel and description, plus exception text,
 * stack trace, message and URL, all stored as plain strings.
 */
using System;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;

namespace EvroTec.Hurt.Api.SdkModel.Synchronization.Logs
{
    public class SyncLogApi
    {
        public DateTime Date { get; set; }

        public string Module { get; set; }

        public LogLevel LogLevel { get; set; }

        public string Description { get; set; }
      
        public string Ex { get; set; }

        public string StackTrace { get; set; }

        public string Message { get; set; }

        public string Url { get; set; }
    }
}
