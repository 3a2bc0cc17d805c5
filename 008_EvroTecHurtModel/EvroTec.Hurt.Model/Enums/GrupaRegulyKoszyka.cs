/*
 * Basket rule groups, labelled as extra basket fields, gifts, individualisation, messages,
 * delivery costs, limits and blocks, other, payments, discounts, stock and saved orders. Their
 * values are implicit, 0 to 10 by position, so reordering or inserting members changes them.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
	public enum GrupaRegulyKoszyka
	{
		[FriendlyName("Dodatkowe pola koszyka")]
		DodatkowePolaKoszyka,

		[FriendlyName("Gratisy")]
		Gratisy,

		[FriendlyName("Indywidualizacja")]
		Indywidualizacja,

		[FriendlyName("Komunikaty")]
		Komunikaty,

		[FriendlyName("Koszty dostawy")]
		KosztyDostawy,

		[FriendlyName("Limity, blokady")]
		LimityBlokady,
		
		[FriendlyName("Pozostałe")]
		Pozostale,

		[FriendlyName("Płatności")]
		Platnosci,

		[FriendlyName("Rabaty")]
		Rabaty,

		[FriendlyName("Stany")]
		Stany,
		
		[FriendlyName("Zapisane zamówienia")]
		ZapisaneZamowienia
	}
}
