/*
 * Address used: the ordering client's main address (1) or the delivery address chosen in the
 * basket (2).
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
	public enum TypWybranegoAdresu
	{
		[FriendlyName("Adres główny klienta składającego zamówienie")]
		AdresKlienta=1,

		[FriendlyName("Adres dostawy wybrany w koszyku")]
		AdresDostawy =2
	}
}
