/*
 * Converts synchronization module descriptions between their transfer form and live module
 * objects. A DTO becomes a module when the dependency resolver builds its type, the common fields
 * are copied, and its dynamic parameters are validated and applied through
 * ObiektZDynamicznymiParametramiHelper. The reverse path reads the same fields back and rebuilds
 * the parameter dictionary from the module's extra properties.
 */
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.Contracts.DTOs.SynchronizationModule;
using EvroTec.Hurt.Model.Moduly;
using EvroTec.Hurt.UnityDependencyResolver;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using EvroTec.Hurt.Api.SdkModel.Synchronization.Modules;

namespace EvroTec.Hurt.Helpers
{
	/// <summary>
	///  Klasa pomocnicza do fabrykowania i innych operacji na module
	/// </summary>
	public static class ModulSynchronizacjiHelper
	{
		/// <summary>
		/// Adds one operation for each interface of the type that carries
		/// SyncJakaOperacjaAttribute, with inherited attributes included. Returns null rather than
		/// an empty list when no interface matches, so callers must check for null.
		/// </summary>
		public static List<SynchronizationTaskType> JakiejOperacjiSynchronizacjiDotyczy(Type type)
		{
			var list = new List<SynchronizationTaskType>();

			foreach (var attributeData in type.GetInterfaces().Where(x=>x.GetCustomAttributes(typeof(SyncJakaOperacjaAttribute), true).Any()))
			{
				var attribute = attributeData.GetCustomAttribute(typeof(SyncJakaOperacjaAttribute), true);
				if (attribute is SyncJakaOperacjaAttribute syncJakaOperacjaAttribute)
				{
					list.Add(syncJakaOperacjaAttribute.operacja);
				}
			}

			if (list.Any())
			{
				return list;
			}
			else
			{
				return null;
			}
		}
		
		public static string? PobierzNazweModulu(this SynchronizationModuleDto modul)
		{
			if (modul.ModuleType == null)
			{
				return null;
			}
			// Falls back to the CLR type name when the attribute is absent or its name is empty.
			var friendlyName = modul.ModuleType.GetCustomAttribute<FriendlyNameAttribute>();
			if (friendlyName != null && !string.IsNullOrEmpty(friendlyName.FriendlyName))
			{
				return friendlyName.FriendlyName;
			}
			else
			{
				return modul.ModuleType.Name;
			}
		}

		public static ModulSynchronizacjiBaza StworzFinalnyObiektModuluSynchronizacji(this SynchronizationModuleDto synchronizationModuleDto)
		{
			// If the resolved object is not a ModulSynchronizacjiBaza, the as-cast yields null and
			// the method throws.
			var modul = Resolver.ResolveTypeAsObject(synchronizationModuleDto.ModuleType) as ModulSynchronizacjiBaza;
			if (modul is null)
			{
				throw new InvalidOperationException($"Nie udało się utworzyć akcji dla typu: {synchronizationModuleDto.ModuleType}.");
			}

			modul.Id = synchronizationModuleDto.Id;
			modul.TypModulu = synchronizationModuleDto.ModuleType;
			modul.Aktywny = synchronizationModuleDto.Active;
			modul.KolejnoscModulu = synchronizationModuleDto.ModuleOrder;
			modul.Komentarz = synchronizationModuleDto.Comment;
			modul.PowodWylaczeniaAutomatycznego = synchronizationModuleDto.BlockedReasons;
			modul.NazwaModulu = PobierzNazweModulu(synchronizationModuleDto);
			// Parameters are first filtered and converted against the module type's writable
			// properties, so unknown keys and null values are dropped before UstawParametry
			// assigns them.
			var poprawneDynamicznyParametry = ObiektZDynamicznymiParametramiHelper.CheckAndCorrectDynamicParameters(
				synchronizationModuleDto.ModuleType,
				synchronizationModuleDto.DynamicParameters);

			ObiektZDynamicznymiParametramiHelper.UstawParametry(modul, poprawneDynamicznyParametry);

			return modul;
		}

		public static SynchronizationModuleDto? StorzModulSynchronizacjiDto(this ModulSynchronizacjiBaza modulSynchronizacjiBaza)
		{
			if (modulSynchronizacjiBaza is null)
			{
				return null;
			}

			// Dynamic parameters are rebuilt from the instance's own writable properties beyond
			// the base class. Run timestamps are copied here, although the DTO-to-module mapping
			// does not read them back.
			return new SynchronizationModuleDto
			{
				Id = modulSynchronizacjiBaza.Id,
				ModuleType = modulSynchronizacjiBaza.GetType(),
				Active = modulSynchronizacjiBaza.Aktywny,
				ModuleOrder = modulSynchronizacjiBaza.KolejnoscModulu,
				Comment = modulSynchronizacjiBaza.Komentarz,
				BlockedReasons = modulSynchronizacjiBaza.PowodWylaczeniaAutomatycznego,
				LastRunStart = modulSynchronizacjiBaza.DataOstatniegoUruchomieniaStart,
				LastRunEnd = modulSynchronizacjiBaza.DataOstatniegoUruchomieniaKoniec,
				DynamicParameters = ObiektZDynamicznymiParametramiHelper.ZbudujParametryDynamiczne(modulSynchronizacjiBaza)
			};
		}	
		
		public static SynchronizationModuleDto? StworzJakoModulDto(this SynchronizationModuleApi synchronizationModuleApi)
		{
			if (synchronizationModuleApi is null)
			{
				return null;
			}

			// Dynamic parameters are copied as received; StworzFinalnyObiektModuluSynchronizacji
			// later checks and converts them against the module type.
			return new SynchronizationModuleDto()
			{
				Id = synchronizationModuleApi.Id,
				ModuleType = synchronizationModuleApi.ModuleType,
				Active = synchronizationModuleApi.Active,
				DynamicParameters = synchronizationModuleApi.DynamicParameters,
				ModuleOrder = synchronizationModuleApi.ModuleOrder,
				BlockedReasons = synchronizationModuleApi.BlockedReasons,
				Comment = synchronizationModuleApi.Comment
			};
		}


	}
}
