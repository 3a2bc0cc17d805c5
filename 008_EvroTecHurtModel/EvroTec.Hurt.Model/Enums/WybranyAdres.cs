/*
 * Chosen address source: added by hand (1), from the accounting system (10), no address chosen in
 * the basket (20), or the client's main address (30).
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
	public enum WybranyAdres
	{
		[FriendlyName("Adres ręcznie dodany")]
		RecznieDodany=1,

		[FriendlyName("Adres z systemu księgowego")]
		ZErp = 10,

		[FriendlyName("Brak wyboru adresu w koszyku")]
		BrakWyboru=20,

		[FriendlyName("Adres główny klienta")]
		AdresGlownyKlienta=30
	}
}
