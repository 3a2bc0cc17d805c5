/*
 * Dictionary price-level types with values near 999999: client price before and after discount,
 * and main and detailed warehouse stock. The members are not listed in numeric order.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
	public enum TypPoziomuCenowegoSlownika
	{
		[FriendlyName("Cena klienta przed rabatem")]
		CenaKlientaPrzedRabatem = 999998,

		[FriendlyName("Cena klienta po rabacie")]
		CenaKlientaPoRabacie = 999999,

		[FriendlyName("Stan magazynowy - dane główne")]
		StanMagazynowy_DaneGlowne = 999996,

		[FriendlyName("Stan magazynowy - magazyn szczegółowy")]
		StanMagazynowy_MagazynSzczegolowy = 999997,
	}
}
