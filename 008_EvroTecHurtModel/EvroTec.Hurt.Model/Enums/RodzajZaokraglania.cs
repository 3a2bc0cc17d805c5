/*
 * Rounding modes: down (1), up (5) or no rounding (10).
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
    public enum RodzajZaokraglania
	{
		[FriendlyName("Zaokrąglanie w dół")]
		ZaokraglanieWDol =1,
		[FriendlyName("Zaokrąglenie w góre")]
		ZaokraglanieWGore = 5,
		/// <summary>
		/// Alias of ZaokraglanieWGore, value 5.
		/// </summary>
		Math_Round_AwayFromZero = ZaokraglanieWGore,
		[FriendlyName("Bez zaokrąglenia")]
		BezZaokraglania = 10
	}
}
