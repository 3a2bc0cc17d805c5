/*
 * Declares synchronization-task operations: seeding default tasks, and listing all, active or due
 * tasks for a language. It also gives per-type minimum and default time breaks and names, checks
 * whether a task can run at a supplied time, updates tasks and recorded run times, and forces a
 * task type to start on the next sync.
 */
using EvroTec.Hurt.Api.SdkModel.Synchronization.Task;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using EvroTec.Hurt.Model.Contracts.DTOs;
using System;

namespace EvroTec.Hurt.Core.Contracts.Providers.SynchronizationTask
{
    public interface ISynchronizationTaskProvider
    {
        void CheckIfDefaultSynchronizationTasksNotExistInDbAndAdd(int languageId);
        SynchronizationTaskDto[] GetAll(int languageId);
        SynchronizationTaskDto[] GetActiveSynchronizationTasks(int languageId);
        SynchronizationTaskDto[] GetTasksForSynchronization(int languageId);
        int GetMinTimeBreak(SynchronizationTaskType synchronizationTaskType);
        int GetDefaultTimeBreak(SynchronizationTaskType synchronizationTaskType);
        string GetFriendlyName(SynchronizationTaskType elementSynchronizacji);
        /// <summary>
        /// Taking currentDateTime as an argument lets callers run the check against any chosen
        /// time.
        /// </summary>
        bool CheckIfCanBeRunnedNow(SynchronizationTaskDto dto, DateTime currentDateTime);
        void UpdateSynchronizationTask(SynchronizationTaskDto synchronizationTaskDto);
        void UpdateSynchronizationTaskRunTimes(SynchronizationTaskRunInfoDto[] apiSynchronizationTaskDtos);
        void ForceStartOnNextSync(SynchronizationTaskType synchronizationTaskType);
        SynchronizationTaskDto GetSynchronizationTaskByType(SynchronizationTaskType synchronizationTaskType, int languageId);
    }
}
