/*
 * Manages synchronization modules. Lookups take an Action that configures an
 * IFilterSynchronizationModuleDb and return either task-based module objects or DTOs. Other
 * members create required modules, save admin edits, record run times, update and delete modules.
 */
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Api.SdkModel.Sync;
using EvroTec.Hurt.Api.SdkModel.Synchronization.Modules;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using EvroTec.Hurt.Model.Contracts.DTOs.SynchronizationModule;

namespace EvroTec.Hurt.Core.Contracts.Modules
{
  public interface ISynchronizationModuleProvider
  {
    /// <summary>
    /// The caller's Action receives a filter to configure. The results are module objects built
    /// from tasks, not DTOs.
    /// </summary>
    List<ModulSynchronizacji_KlasaBazowa> GetSynchronizationModulesFromTask(
      Action<
      EvroTec.Hurt.Core.Contracts.Filters.IFilterSynchronizationModuleDb>
      filters);

    /// <summary>
    /// Checks for required modules and creates any that are absent.
    /// </summary>
    void CheckAndCreateRequiredSynchronizationModule();

    /// <summary>
    /// Applies a dictionary of named values to the module identified by objectKey.
    /// </summary>
    void SaveSynchronizationModuleFromAdmin(long objectKey, Dictionary<string, object> parametersToSet);

    /// <summary>
    /// Creaet obsolate module for admin channel gradation, for not set preview type, item gradation or item individualization
    /// </summary>
    /// <param name="id"></param>
    Zadanie_ModulSynchronizacji CreateOldSynchronizationModuleForAdmin(long id);

    /// <summary>
    /// Removes the module with the given id.
    /// </summary>
    void DeleteSynchronizationModule(long id);

    /// <summary>
    /// Updates module LastSyncStart &amp; LastSyncEnd on run
    /// </summary>
    void UpdateSynchronizationModuleRunTimes(SynchronizationModuleRunInfoDto[] payload);

    /// <summary>
    /// Saves changes described by a DTO.
    /// </summary>
    void UpdateSynchronizationModule(SynchronizationModuleDto module);

    /// <summary>
    /// Looks up one module by its id.
    /// </summary>
    ModulSynchronizacji_KlasaBazowa GetSynchronizationModuleFromTask(long moduleId);

    /// <summary>
    /// Overload that looks up one module by its Type instead of an id.
    /// </summary>
    ModulSynchronizacji_KlasaBazowa GetSynchronizationModuleFromTask(Type moduleType);

    /// <summary>
    /// Single-result form of GetSynchronizationModules, using the same filter Action.
    /// </summary>
    SynchronizationModuleDto GetSingleSynchronizationModule(
      Action<
      EvroTec.Hurt.Core.Contracts.Filters.IFilterSynchronizationModuleDb>
      filters);

    SynchronizationModuleDto[] GetSynchronizationModules(
      Action<
      EvroTec.Hurt.Core.Contracts.Filters.IFilterSynchronizationModuleDb>
      filters);
  }
}
