/*
 * Basket loading formats: Txt has value 1 and CSV has value 10.
 */
namespace EvroTec.Hurt.Model.Enums
{
	public enum DostepneFormyWczytywaniaKoszyka
	{
		Txt = 1,
		CSV = 10,
	}
}
