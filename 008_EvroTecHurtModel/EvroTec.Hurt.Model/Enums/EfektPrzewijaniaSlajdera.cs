/*
 * Slider transition effect; Fade takes the implicit value 1 after Przewijanie = 0.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
	public enum EfektPrzewijaniaSlajdera
	{
		Przewijanie = 0,
		[FriendlyName("Efekt wygaszania (fade)")] Fade
	}
}
