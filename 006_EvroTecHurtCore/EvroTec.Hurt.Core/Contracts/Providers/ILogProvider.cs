/*
 * Declares pruning of old logs down to a count to keep, storing synchronization logs for a client
 * id, and reading logs for an admin preview of a DistinctLogDto.
 */
using EvroTec.Hurt.Api.SdkModel.Synchronization.Logs;
using EvroTec.Hurt.Model.Contracts.DTOs.Log;
using EvroTec.Hurt.Model.Contracts.DTOs.Logs;


namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface ILogProvider
    {
        void ClearOldLogs(int amountOfLogsToKeep);
        void AddSyncLogs(SyncLogApi[] syncLogs, long clientId);

        LogDto[] GetLogsForAdminPreview(DistinctLogDto distinctLog);
    }
}
