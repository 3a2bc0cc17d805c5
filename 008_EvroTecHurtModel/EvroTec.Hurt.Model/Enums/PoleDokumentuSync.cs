/*
 * Document fields for sync: Status, Platnosc and Rodzaj, valued 0 to 2.
 */
namespace EvroTec.Hurt.Model.Enums
{
	public enum PoleDokumentuSync
	{
		Status = 0,
		Platnosc = 1,
		Rodzaj = 2
	}
}
