/*
 * Loads synchronisation modules from the SynchronizationModule table through IDaneDostep and turns
 * each row into a ModulSynchronizacji_KlasaBazowa. The caller's delegate fills a
 * FilterSynchronizationModuleDb: its Where text and parameters go into the SQL, and its Typy list
 * is then applied to the loaded rows. Every other ISynchronizationModuleProvider member throws
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Api.SdkModel.Sync;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Core.Contracts.Modules;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.Filters;
using EvroTec.Hurt.Core.Helper.ModuleHelpers;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using EvroTec.Hurt.Model.Contracts.DTOs.SynchronizationModule;

namespace EvroTec.Hurt.Core.Modules
{
    /// <summary>
    /// Moduły synchronizacji z tabeli SynchronizationModule, budowane jako moduły zadań (SynchronizationModuleHelper).
    /// </summary>
    public class SynchronizationModuleProvider : ISynchronizationModuleProvider
    {
        private readonly IDaneDostep daneDostep;

        public SynchronizationModuleProvider(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        public List<ModulSynchronizacji_KlasaBazowa> GetSynchronizationModulesFromTask(Action<IFilterSynchronizationModuleDb> filters)
        {
            var filtr = new FilterSynchronizationModuleDb();
            // A null delegate is allowed; the filter is then used exactly as constructed.
            filters?.Invoke(filtr);
            // Where is concatenated straight after the table name, so it must be empty or start
            // with a space. Rows come back ordered by ModuleOrder, then Id, and that order is kept
            // through the filtering. Rows whose ModuleType is null are always dropped, and when
            // Typy is set only its types remain; e.g. Typy with one type keeps just the rows of
            // that type. Each remaining row is converted with
            // CreateModulSynchronizacji_KlasaBazowa(true).
            return daneDostep.PobierzWgSql<SynchronizationModuleDto>("SELECT * FROM SynchronizationModule" + filtr.Where + " ORDER BY ModuleOrder, Id", filtr.Parametry)
                .Where(x => x.ModuleType != null && (filtr.Typy == null || filtr.Typy.Contains(x.ModuleType)))
                .Select(x => x.CreateModulSynchronizacji_KlasaBazowa(true))
                .ToList();
        }

        #region Niewołane przez start platformy

        void ISynchronizationModuleProvider.CheckAndCreateRequiredSynchronizationModule() => throw new NotSupportedException();
        void ISynchronizationModuleProvider.SaveSynchronizationModuleFromAdmin(long objectKey, Dictionary<string, object> parametersToSet) => throw new NotSupportedException();
        Zadanie_ModulSynchronizacji ISynchronizationModuleProvider.CreateOldSynchronizationModuleForAdmin(long id) => throw new NotSupportedException();
        void ISynchronizationModuleProvider.DeleteSynchronizationModule(long id) => throw new NotSupportedException();
        void ISynchronizationModuleProvider.UpdateSynchronizationModuleRunTimes(SynchronizationModuleRunInfoDto[] payload) => throw new NotSupportedException();
        void ISynchronizationModuleProvider.UpdateSynchronizationModule(SynchronizationModuleDto module) => throw new NotSupportedException();
        ModulSynchronizacji_KlasaBazowa ISynchronizationModuleProvider.GetSynchronizationModuleFromTask(long moduleId) => throw new NotSupportedException();
        ModulSynchronizacji_KlasaBazowa ISynchronizationModuleProvider.GetSynchronizationModuleFromTask(Type moduleType) => throw new NotSupportedException();
        SynchronizationModuleDto ISynchronizationModuleProvider.GetSingleSynchronizationModule(Action<IFilterSynchronizationModuleDb> filters) => throw new NotSupportedException();
        SynchronizationModuleDto[] ISynchronizationModuleProvider.GetSynchronizationModules(Action<IFilterSynchronizationModuleDb> filters) => throw new NotSupportedException();

        #endregion
    }
}
