/*
 * Two message enums: KomunikatAutor names where a message comes from and KomunikatRodzaj says what
 * kind it is. Both declare aliases that share a value with another member, so turning a value back
 * into a name may give any of its aliases.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
	public enum KomunikatAutor
	{
		Brak = 0,
		System = 1,
		Koszyk = 2,
        ImportCSV = 3,
        ImportObiektow = 4,
        /// <summary>
        /// Alias of ImportObiektow, so both are 4.
        /// </summary>
        Import = ImportObiektow,
		ManagerImportow = 5,
		Kontrolka = 6,
		[FriendlyName("Testy konfiguracji")]
		TestyKonfiguracji = 7,
		Reguly_Koszyka = 8
	}
	public enum KomunikatRodzaj
	{
		[FriendlyName("Info")]
		info = 0,
		/// <summary>
		/// Each of these aliases equals info, which is 0, so a stored 0 means info whichever name
		/// wrote it.
		/// </summary>
		Informacja = info, Informacyjny = info, Information = info, Tekst = info,

		[FriendlyName("Błędy (danger)")]
		danger = 1,
		Blad = danger, Danger = danger, Error = danger,

		[FriendlyName("Uwagi (warning)")]
		warning = 2,
		Ostrzezenie = warning, Warning = warning, Alert = warning,

		[FriendlyName("Sukces")]
		success = 3,
		Powodzenie = success, Success = success, Sukces = success,

		Exception = 4,

		modal = 5,
		Modal = modal, Popup = modal
	}
}
