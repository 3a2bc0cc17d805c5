/*
 * Converts a synchronization module record into a task of type Synchronizacja. Core fields are
 * copied directly, and the module's dynamic parameters are copied into a new dictionary. Seven
 * fixed entries are then added: active flag, comment, forced start, allowed start and end hours,
 * and last run start and end.
 */
using EvroTec.Hurt.Api.SdkModel.Synchronization.Modules;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Extensions;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Helper.ModuleHelpers
{
    public static class SynchronizationTaskHelper
    {
        public static Zadanie GenerateTaskForSynchronizationModule(this SynchronizationModuleDto modulefromDb) {
            Core.ModelBLL.ZadaniaBazoweKlasy.Zadanie taskfromModule = new Zadanie()
            {
                ModulKolejnosc = modulefromDb.ModuleOrder,
                Komentarz = modulefromDb.Comment,
                Id = modulefromDb.Id,
                TypWlasciwy = modulefromDb.ModuleType,
                Usuniete = modulefromDb.Deleted,
                PowodBlokady = modulefromDb.BlockedReasons,
                TypZadania = TypZadania.Synchronizacja
            };
            // Copying into a new dictionary keeps the entries added below out of the module's own
            // dictionary.
            if (!modulefromDb.DynamicParameters.IsNullOrEmpty())
            {
                taskfromModule.ParametryDynamiczne = new Dictionary<string, object>(modulefromDb.DynamicParameters);
            }
            AddDynamicParametersToTask(taskfromModule, modulefromDb);
            return taskfromModule;
        }

        private static void AddDynamicParametersToTask(Zadanie task, SynchronizationModuleDto module)
        {
            // Ensures there is a dictionary to add to when the module had no dynamic parameters.
            if (task.ParametryDynamiczne.IsNullOrEmpty())
            {
                task.ParametryDynamiczne = new Dictionary<string, object>();
            }

            // Dictionary.Add throws ArgumentException on a duplicate key. If the module's dynamic
            // parameters already contain any of these seven keys, the conversion throws.
            task.ParametryDynamiczne.Add("Aktywne", module.Active);
            task.ParametryDynamiczne.Add("Komentarz", module.Comment);
            task.ParametryDynamiczne.Add("WymusUruchomieniePrzyNastepnejSynchronizacji", module.ForceStartOnNextSync);
            task.ParametryDynamiczne.Add("MozeDzialacOdGodziny", module.CanWorkFrom);
            task.ParametryDynamiczne.Add("MozeDzialacDoGodziny", module.CanWorkTo);
            task.ParametryDynamiczne.Add("OstatnieUruchomienieStart", module.LastRunStart);
            task.ParametryDynamiczne.Add("OstatnieUruchomienieKoniec", module.LastRunEnd);
        }

    }
}
