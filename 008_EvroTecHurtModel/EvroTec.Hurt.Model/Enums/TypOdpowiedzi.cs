/*
 * Response format: json (10) or csv (50).
 */
namespace EvroTec.Hurt.Model.Enums
{
	public enum TypOdpowiedzi
	{
		json = 10,
        csv = 50
	}
}
