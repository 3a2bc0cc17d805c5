using EvroTec.Hurt.Api.SdkModel.Sync.Log;
using EvroTec.Hurt.Model.Contracts.DTOs.Log;
using EvroTec.Hurt.Model.Contracts.DTOs.Logs;


namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface ILogProvider
    {
        void ClearOldLogs(int amountOfLogsToKeep);
        void AddSyncLogs(SyncLog[] syncLogs, long clientId);

        LogDto[] GetLogsForAdminPreview(DistinctLogDto distinctLog);
    }
}
