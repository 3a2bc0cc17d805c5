/*
 * Product state setting for the minimum order amount: all products (0) or only available ones (1).
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
	public enum MinimalnaKwotaZamowieniaProductStateType
	{
		[FriendlyName("Wszystkie")]
		All = 0,
		[FriendlyName("Tylko dostępne")]
		Available = 1
	}
}
