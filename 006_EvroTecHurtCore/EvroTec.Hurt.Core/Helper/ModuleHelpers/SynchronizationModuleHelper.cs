/*
 * Turns a SynchronizationModuleDto into a runnable synchronization module. The module class is
 * created by reflection from the DTO's type and the DTO's fixed settings are copied onto it. Its
 * base task is built by GenerateTaskForSynchronizationModule, which copies the DTO's dynamic
 * parameters and adds seven setting entries keyed by Zadanie property names. Last, the module's
 * dynamic parameters, corrected first only on request, are applied to the new object's properties.
 */
using EvroTec.Hurt.Api.SdkModel.Synchronization.Modules;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using EvroTec.Hurt.Helpers;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Model.Contracts.DTOs.SynchronizationModule;
using ServiceStack.Text;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Helper.ModuleHelpers
{
    public static class SynchronizationModuleHelper
	{
		public static ModulSynchronizacji_KlasaBazowa CreateModulSynchronizacji_KlasaBazowa(this SynchronizationModuleDto module, bool correctDynamicParameters = false)
		{
			try
			{
				// ModuleType must name a type derived from ModulSynchronizacji_KlasaBazowa with a
				// public parameterless constructor; otherwise the reflection call or the cast
				// throws, and the catch below wraps it.
				ModulSynchronizacji_KlasaBazowa wynik = (ModulSynchronizacji_KlasaBazowa)Activator.CreateInstance(module.ModuleType);

				wynik.Id = module.Id;
				// The task is built before the early return, so a module gets its task even when
				// it has no dynamic parameters.
				wynik.ZadanieBazowe = module.GenerateTaskForSynchronizationModule();
				wynik.Aktywne = module.Active;
				wynik.MozeDzialacDoGodziny = module.CanWorkTo;
				wynik.MozeDzialacOdGodziny = module.CanWorkFrom;
				wynik.OstatnieUruchomienieStart = module.LastRunStart;
				wynik.OstatnieUruchomienieKoniec = module.LastRunEnd;
				wynik.WymusUruchomieniePrzyNastepnejSynchronizacji = module.ForceStartOnNextSync;
				wynik.Komentarz = module.Comment;

				if (module.DynamicParameters.IsNullOrEmpty())
				{
					return wynik;
				}

				Dictionary<string, object> dynamicParameters = module.DynamicParameters;

				// Only when requested is the dictionary checked against ModuleType and replaced by
				// the helper's result before the properties are set.
				if (correctDynamicParameters)
				{
					dynamicParameters = ObjectDeserializationHelper.CheckAndCorrectDynamicParameters(module.ModuleType, dynamicParameters);
				}

				ObjectWithDynamicParametersHelper.SetObjectPropertiesBaseOnDynamicParameters(wynik, dynamicParameters);

				return wynik;
			}
			catch (Exception ex)
			{
				// Any failure, including one from building the task, is rethrown with the module
				// type and id in the message and the original as inner exception.
				throw new Exception($"Nie udało się stworzyć modułu synchronizacji - typ modułu: [{module.ModuleType}], " +
									$"Moduł id: [{module.Id}].",
									ex);
			}
		}

		public static Zadanie GenerateTaskForSynchronizationModule(this SynchronizationModuleDto modulefromDb)
		{
			// BlockedReasons is parsed with the ServiceStack TypeSerializer into a list of
			// PowodBlokady.
			Zadanie jobTask = new Zadanie
			{
				ModulKolejnosc = modulefromDb.ModuleOrder,
				Komentarz = modulefromDb.Comment,
				Id = modulefromDb.Id,
				TypWlasciwy = modulefromDb.ModuleType,
				Usuniete = modulefromDb.Deleted,
				PowodBlokady = TypeSerializer.DeserializeFromString<List<PowodBlokady>>(modulefromDb.BlockedReasons),
				TypZadania = TypZadania.ObslugaModulowSynchronizacji
			};

			if (!modulefromDb.DynamicParameters.IsNullOrEmpty())
			{
				// Copying into a new dictionary keeps the entries added below out of the DTO's own
				// DynamicParameters.
				jobTask.ParametryDynamiczne = new Dictionary<string, object>(modulefromDb.DynamicParameters);
			}

			AddDynamicParametersToTask(jobTask, modulefromDb);

			return jobTask;
		}

		private static void AddDynamicParametersToTask(Zadanie task, SynchronizationModuleDto module)
		{
			if (task.ParametryDynamiczne.IsNullOrEmpty())
			{
				task.ParametryDynamiczne = new Dictionary<string, object>();
			}

			// Dictionary.Add throws on an existing key, so the DTO's dynamic parameters must not
			// already hold any of these seven names; inside CreateModulSynchronizacji_KlasaBazowa
			// that error surfaces wrapped.
			task.ParametryDynamiczne.Add(nameof(Zadanie.Aktywne), module.Active);
			task.ParametryDynamiczne.Add(nameof(Zadanie.Komentarz), module.Comment);
			task.ParametryDynamiczne.Add(nameof(Zadanie.WymusUruchomieniePrzyNastepnejSynchronizacji), module.ForceStartOnNextSync);
			task.ParametryDynamiczne.Add(nameof(Zadanie.MozeDzialacOdGodziny), module.CanWorkFrom);
			task.ParametryDynamiczne.Add(nameof(Zadanie.MozeDzialacDoGodziny), module.CanWorkTo);
			task.ParametryDynamiczne.Add(nameof(Zadanie.OstatnieUruchomienieStart), module.LastRunStart);
			task.ParametryDynamiczne.Add(nameof(Zadanie.OstatnieUruchomienieKoniec), module.LastRunEnd);
		}
	}
}
