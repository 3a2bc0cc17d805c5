/*
 * Either not all (1) or all (10); only NieWszystkie has a label.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
    public enum Ile
	{
		[FriendlyName("Nie wszystkie")]
		NieWszystkie = 1,
		Wszystkie=10
	}
}
