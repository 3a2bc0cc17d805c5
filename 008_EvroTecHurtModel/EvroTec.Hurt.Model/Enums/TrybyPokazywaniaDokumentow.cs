/*
 * Document views: payment mode lists only unpaid documents, oldest first; browse mode lists all
 * documents, newest first.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
	public enum TrybyPokazywaniaDokumentow
	{
		[FriendlyName("Tryb płatności", "Pokazuje tylko dokumenty niezapłacone, od najstarszego")]
		TrybPlatnosci,

		[FriendlyName("Tryb Przeglądania", "Pokazuje wszystkie dokumenty, od najnowszego")]
		TrybPrzegladania=10,

		/// <summary>
		/// Follows the explicit 10, so its implicit value is 11.
		/// </summary>
		NiePokazuj
	}
}
