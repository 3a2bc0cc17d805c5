/*
 * Condition evaluation: all conditions must hold (0), or any one condition is enough (1).
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
	public enum TrybRozpatrywaniaWarunkow
	{
		[FriendlyName("Wszystkie warunki muszą być spełnione")]
		WszystkieWarunkiMuszaBycSpelnione = 0,
		[FriendlyName("Dowolny warunek musi być spełniony")]
		DowolnyWarunekMusiBycSpelniony = 1
	}
}
