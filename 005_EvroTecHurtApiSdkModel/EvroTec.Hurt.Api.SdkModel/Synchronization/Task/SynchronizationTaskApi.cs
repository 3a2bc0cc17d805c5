/*
 * Describes one task of type SynchronizationTaskType with a display name and whether it can run
 * now.
 */
using EvroTec.Hurt.Api.SdkModel.SdkEnum;

namespace EvroTec.Hurt.Api.SdkModel.Synchronization.Task
{
    public class SynchronizationTaskApi
    {
        public SynchronizationTaskType Type { get; set; }

        public string FriendlyName { get; set; }

        public bool CanBeRunnedNow { get; set; }
    }
}
