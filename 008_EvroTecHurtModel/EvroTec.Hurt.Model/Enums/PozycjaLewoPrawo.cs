/*
 * Position on the left (0) or on the right (1).
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
	public enum PozycjaLewoPrawo
	{
		[FriendlyName("Z lewej")]
		ZLewej=0,

		[FriendlyName("Z prawej")]
		ZPrawej=1
	}
}
