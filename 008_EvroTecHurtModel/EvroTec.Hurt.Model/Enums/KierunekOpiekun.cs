/*
 * Whether there is a supervisor (0) or no supervisor (1).
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
	public enum KierunekOpiekun
	{
		[FriendlyName("Jest opiekun")]
		JestOpiekun=0,

		[FriendlyName("Brak opiekuna")]
		BrakOpiekuna=1
	}
}
