/*
 * Limit type: Ilościowy (1) or Kwotowy (2).
 */
namespace EvroTec.Hurt.Model.Enums
{
	public enum TypLimituEnum
	{
		Ilościowy = 1,
		Kwotowy = 2
	}
}
