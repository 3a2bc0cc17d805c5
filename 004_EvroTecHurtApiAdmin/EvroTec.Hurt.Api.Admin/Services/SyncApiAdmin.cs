/*
 * Admin client for the synchronization process. It reads the sync settings, modules, tasks and
 * files, and writes back logs and run info for tasks and modules, all through the inherited
 * executor. GetConfig is the only method with logic: it reads the raw settings once and
 * deserializes them twice, first as the base type to find the ERP provider and then as that
 * provider's config type. LogOut sends a delete request to api3/token.
 */
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Interface;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel.Sync.Config;
using EvroTec.Hurt.Api.SdkModel.Synchronization.Files;
using EvroTec.Hurt.Api.SdkModel.Synchronization.Logs;
using EvroTec.Hurt.Api.SdkModel.Synchronization.Modules;
using EvroTec.Hurt.Api.SdkModel.Synchronization.Task;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;
using EvroTec.Hurt.Api.EvrotecApiHelper;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class SyncApiAdmin : SyncApiCustomer, ISyncApiAdmin
    {
        public SyncApiAdmin(IEvrotecApiExecutor executor) : base(executor)
        {

        }

        public ConfigSyncBase GetConfig()
        {
            // The raw serialized response is kept so it can be deserialized a second time into the
            // provider-specific type without another request.
            var response = _evrotecExecutor.GetSerializedData("api3/sync/settings");
            var config = response.Deserialize<ConfigSyncBase>();

            // Each listed provider replaces config with its own subtype read from the same data,
            // so callers also get the provider's fields; for example, a ProviderERP of Optima
            // returns a ConfigOptima.
            switch (config.ProviderERP)
            {
                case ERPProviderzy.Subiekt: config = response.Deserialize<ConfigSubiekt>(); break;
                case ERPProviderzy.Enova: config = response.Deserialize<ConfigEnova>(); break;
                case ERPProviderzy.WFmag: config = response.Deserialize<ConfigWFMag>(); break;
                case ERPProviderzy.Excel: config = response.Deserialize<ConfigXL>(); break;
                case ERPProviderzy.Optima: config = response.Deserialize<ConfigOptima>(); break;
                case ERPProviderzy.Sap: config = response.Deserialize<ConfigSap>(); break;
                case ERPProviderzy.Nexo: config = response.Deserialize<ConfigNexo>(); break;
                case ERPProviderzy.Navireo: config = response.Deserialize<ConfigNavireo>(); break;
                case ERPProviderzy.Vendo: config = response.Deserialize<ConfigVendo>(); break;
                case ERPProviderzy.Verto: config = response.Deserialize<ConfigVerto>(); break;
                case ERPProviderzy.ILUO: config = response.Deserialize<ConfigIluo>(); break;
                case ERPProviderzy.Hana: config = response.Deserialize<ConfigSapHana>(); break;
                case ERPProviderzy.Prestiz: config = response.Deserialize<ConfigStreamsoftPrestiz>(); break;
                // Tubz and None fall through to the same branch and return the base config from
                // the first deserialization.
                case ERPProviderzy.Tubz:
                case ERPProviderzy.None: break;
                // Any other provider value, including one added to the enum but not listed here,
                // ends in an exception.
                default: throw new Exception("Invalid system configuration - ERP provider is not set.");
            }

            return config;
        }

        public void SendSyncLogsToB2B(List<SyncLogApi> syncErrors)
        {
            _evrotecExecutor.Post("api3/sync/logs", syncErrors, 100);
        }

        public void UpdateTaskRunInfo(List<SynchronizationTaskRunInfoApi> apiSynchronizationTaskDtos)
        {
            // Task and module run info are sent with Put, while logs are sent with Post.
            _evrotecExecutor.Put("api3/sync/tasks", apiSynchronizationTaskDtos, 100);
        }

        public List<SynchronizationModuleApi> GetModules()
        {
            var response = _evrotecExecutor.Get<SynchronizationModuleApi>("api3/sync/modules");
            return response.Items;
        }

        public List<SynchronizationTaskApi> GetTasks()
        {
            var response = _evrotecExecutor.Get<SynchronizationTaskApi>("api3/sync/tasks");
            return response.Items;
        }

        public void UpdateModuleRunInfo(List<SynchronizationModuleRunInfoApi> apiSynchronizationModuleDtos)
        {
            _evrotecExecutor.Put("api3/sync/modules", apiSynchronizationModuleDtos, 100);
        }

        public List<SyncFileDataApi> GetSyncFiles()
        {
            var response = _evrotecExecutor.Get<SyncFileDataApi>("api3/sync/files");
            return response.Items;
        }

        public void LogOut()
        {
            _evrotecExecutor.Delete("api3/token");
        }
    }
}
