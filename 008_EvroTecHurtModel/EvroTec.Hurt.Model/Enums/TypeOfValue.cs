/*
 * Value sign filter: Negative (1), Positive (10) or Any (20).
 */
namespace EvroTec.Hurt.Model.Enums
{
	public enum TypeOfValue
	{
		Negative = 1,
		Positive = 10,
		Any = 20,
	}
}
