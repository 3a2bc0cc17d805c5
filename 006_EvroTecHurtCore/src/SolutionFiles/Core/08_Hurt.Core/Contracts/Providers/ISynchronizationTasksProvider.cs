namespace EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Api.SdkModel.Sync;

public interface ISynchronizationTasksProvider
{
    void UpdateSynchronizationTaskRunTimes(ApiSynchronizationRunInfoDto[] apiSynchronizationTaskDtos);
}
