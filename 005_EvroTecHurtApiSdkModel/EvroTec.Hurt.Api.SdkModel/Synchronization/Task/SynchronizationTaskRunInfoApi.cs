/*
 * Holds the start and end of the last run for one SynchronizationTaskType. Its only constructor
 * takes all three values, so there is no parameterless construction.
 */
using System;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;

namespace EvroTec.Hurt.Api.SdkModel.Synchronization.Task
{
    public class SynchronizationTaskRunInfoApi
    {
        public SynchronizationTaskType Type { get; set; }

        public DateTime LastRunStart { get; set; }

        public DateTime LastRunEnd { get; set; }

        public SynchronizationTaskRunInfoApi(SynchronizationTaskType type, DateTime lastRunStart, DateTime lastRunEnd)
        {
            Type = type;
            LastRunStart = lastRunStart;
            LastRunEnd = lastRunEnd;
        }
    }
}
