/*
 * Extends ISyncApiCustomer with a ConfigSyncBase read and reads of sync files, modules and tasks.
 * It also has writes of task and module run info, a push of SyncLogApi entries, and a
 * parameterless LogOut.
 */
using EvroTec.Hurt.Api.Customer.Interface;
using EvroTec.Hurt.Api.SdkModel.Sync.Config;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using EvroTec.Hurt.Api.SdkModel.Synchronization.Files;
using EvroTec.Hurt.Api.SdkModel.Synchronization.Logs;
using EvroTec.Hurt.Api.SdkModel.Synchronization.Modules;
using EvroTec.Hurt.Api.SdkModel.Synchronization.Task;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface ISyncApiAdmin : ISyncApiCustomer
    {
        ConfigSyncBase GetConfig();
        void UpdateTaskRunInfo(List<SynchronizationTaskRunInfoApi> apiSynchronizationTaskDtos);
        List<SyncFileDataApi> GetSyncFiles();
        List<SynchronizationModuleApi> GetModules();
        List<SynchronizationTaskApi> GetTasks();
        /// <summary>
        /// The parameter has the same name as the one in UpdateTaskRunInfo, but its element type is
        /// SynchronizationModuleRunInfoApi.
        /// </summary>
        void UpdateModuleRunInfo(List<SynchronizationModuleRunInfoApi> apiSynchronizationTaskDtos);
        void SendSyncLogsToB2B(List<SyncLogApi> syncErrors);
        void LogOut();
    }
}
