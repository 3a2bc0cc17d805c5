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
		ManagerImportow = 5,
		Kontrolka = 6,
		[FriendlyName("Testy konfiguracji")]
		TestyKonfiguracji = 7
	}
	public enum KomunikatRodzaj
	{
		[FriendlyName("Info")]
		info = 0,

		[FriendlyName("Błędy (danger)")]
		danger = 1,

		[FriendlyName("Uwagi (warning)")]
		warning = 2,

		[FriendlyName("Sukces")]
		success = 3,

		modal = 5
	}
}
