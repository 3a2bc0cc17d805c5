/*
 * Groups repeated log entries into one row. It holds the ids of the grouped logs, how many times
 * the entry occurred, the first and last occurrence dates, its level and module, and whether it is
 * a sync log.
 */
using System;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Logs
{
    public class DistinctLogDto
    {
        public string Id { get; set; }
        public string Description { get; set; }
        public string ExceptionMessage { get; set; }
        public Int32[] LogIds { get; set; }
        public string ClientIds { get; set; }
        public int OccurrenceCount { get; set; }
        public DateTime FirstOccurrenceDate { get; set; }
        public DateTime LastOccurrenceDate { get; set; }
        public string SystemModule { get; set; }
        public LogLevel LogLevel { get; set; }
        public bool IsSyncLog { get; set; }
    }
}
