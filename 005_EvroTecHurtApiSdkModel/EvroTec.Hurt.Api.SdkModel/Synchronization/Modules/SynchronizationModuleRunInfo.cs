/*
 * Holds the start and end of a module's last run, keyed by module id. The only constructor needs
 * all three values.
 */
using System;

namespace EvroTec.Hurt.Api.SdkModel.Synchronization.Modules
{
    public class SynchronizationModuleRunInfoApi
    {
        public SynchronizationModuleRunInfoApi(int id, DateTime lastTimeStart, DateTime lastTimeEnd)
        {
            Id = id;
            LastRunStart = lastTimeStart;
            LastRunEnd = lastTimeEnd;
        }
        public int Id { get; set; }

        public DateTime LastRunStart { get; set; }

        public DateTime LastRunEnd { get; set; }
    }
}
