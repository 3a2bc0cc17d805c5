/*
 * Describes a synchronization task by its type: last start and end, an hour window, minutes to
 * wait between launches, active, can-run-now and forced-start flags, a friendly name and the
 * start-to-end duration. The second class carries only the type and the last run times.
 */
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using System;

namespace EvroTec.Hurt.Model.Contracts.DTOs
{
    public class SynchronizationTaskDto
    {
        public SynchronizationTaskType Type { get; set; }
        public DateTime? LastTimeStart { get; set; }
        public DateTime? LastTimeEnd { get; set; }
        public int CanRunFromHour  { get; set; }
        public int CanRunToHour { get; set; }
        public int HowManyMinutesToWaitForTheNextLaunch { get; set; }
        public bool IsActive { get; set; }
        public bool CanBeRunnedNow { get; set; }
        public string FriendlyName { get; set; }
        public TimeSpan? LastTimeStartEndDiffrence { get; set; }
        public bool ForceStartOnNextSync { get; set; }
    }

    public class SynchronizationTaskRunInfoDto
    {
        public SynchronizationTaskType Type { get; set; }
        public DateTime LastRunStart{ get; set; }
        public DateTime LastRunEnd { get; set; }
    }
}
