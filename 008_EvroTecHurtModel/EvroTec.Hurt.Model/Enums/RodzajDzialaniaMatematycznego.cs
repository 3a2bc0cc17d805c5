/*
 * Arithmetic operation: multiplication (0) or division (1).
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
	public enum RodzajDzialaniaMatematycznego
	{
		[FriendlyName("Mnozenie")]
		Mnozenie = 0,
		[FriendlyName("Dzielenie")]
		Dzielenie = 1
	}
}
