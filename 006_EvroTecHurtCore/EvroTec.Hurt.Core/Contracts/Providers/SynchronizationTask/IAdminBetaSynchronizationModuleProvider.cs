/*
 * Declares admin-side operations on synchronization modules: a filtered and ordered table for a
 * task type, a friendly-name attribute looked up from a Type, and a list of dynamic modules per
 * task type. It also creates a module for a given Type and updates or deletes one by long id.
 */
using EvroTec.Hurt.Api.SdkModel.Synchronization.Modules;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using EvroTec.Hurt.Model.AdminBeta.SynchronizationTask.Module;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.SynchronizationModule;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;


namespace EvroTec.Hurt.Core.Contracts.Providers.SynchronizationTask
{
    public interface IAdminBetaSynchronizationModuleProvider
    {
        AdminBetaObjectTable<AdminBetaSynchronizationModuleTableModel> GetFilteredAndOrderedSynchronizationModuleAdminTable(SynchronizationTaskType synchronizationModuleType, AdminBetaSynchronizationModuleTableFilter filterModel, ClientLightDto requestingClient);
        /// <summary>
        /// Returns the attribute object itself, not a string.
        /// </summary>
        FriendlyNameAttribute GetDynamicSynchronizationModuleFriendlyName(Type type);
        AdminBetaDynamicSynchronizationModule[] GetDynamicSynchronizationModulesByModuleType(SynchronizationTaskType synchronizationModuleType);
        /// <summary>
        /// Creation takes a runtime Type argument, while update and delete identify the module only
        /// by id.
        /// </summary>
        void CreateSynchronizationModule(SynchronizationModuleDto synchronizationModuleDto, Type moduleType);
        void UpdateSynchronizationModule(long id, SynchronizationModuleDto synchronizationModuleDto);
        void DeleteSynchronizationModule(long id);
    }
}
