/*
 * Holds a synchronization flag and an optional module id, both set through the constructor and
 * still writable afterwards.
 */
namespace EvroTec.Hurt.Model.Contracts.SyncModel
{
    public class AdminBetaErpSynchronizationFieldCheckResult
    {
        public AdminBetaErpSynchronizationFieldCheckResult(bool isSynchronized, long? synchronizationModuleId)
        {
            IsSynchronized = isSynchronized;
            SynchronizationModuleId = synchronizationModuleId;
        }
        public bool IsSynchronized { get; set; }

        public long? SynchronizationModuleId { get; set; }
    }
}
