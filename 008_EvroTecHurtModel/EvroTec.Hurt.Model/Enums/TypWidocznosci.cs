/*
 * Visibility entry kind, per the FriendlyOpis texts: Wykluczenia (0) excludes a product from a
 * client's offer, and Dostepne (1) makes products visible to the client.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
	public enum TypWidocznosci
	{
		[FriendlyName("Wykluczenie", FriendlyOpis = "wykluczenie z oferty produktu dla klienta (jelsi np. domyslnie wszystkie produkty sa odkryte)")]
		Wykluczenia = 0,

		[FriendlyName("Dostepny", FriendlyOpis = "oznacza odkrycie produktow dla klienta (np. jesli domyslnie wsystkie produkty sa ukryte)")]
		Dostepne = 1
	}
}
