/*
 * Product check mode: Wszystkie (0) or Jakakolwiek (1).
 */
namespace EvroTec.Hurt.Model.Enums
{
	public enum SposobSprawdzaniaProduktow
	{
		Wszystkie = 0,
		Jakakolwiek = 1
	}
}
