/*
 * Condition result when the field is missing: met (0) or not met (1).
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
	public enum WynikWarunkuGdyBrakPola
	{
		[FriendlyName("Spełniony")]
		Spelniony=0,
		[FriendlyName("Niespełniony")]
		Niespelniony=1
	}
}
