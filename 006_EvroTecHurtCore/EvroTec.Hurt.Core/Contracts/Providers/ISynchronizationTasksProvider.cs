/*
 * Declares one batch update of synchronization task run times from SynchronizationTaskRunInfoDto
 * entries.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Model.Contracts.DTOs;

public interface ISynchronizationTasksProvider
{
    void UpdateSynchronizationTaskRunTimes(SynchronizationTaskRunInfoDto[] apiSynchronizationTaskDtos);
}
