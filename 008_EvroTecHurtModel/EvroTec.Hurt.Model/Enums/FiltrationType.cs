/*
 * Multi-value filter mode: Or matches any selected value (1), And matches all of them (10).
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
	public enum FiltrationType
	{
		[FriendlyName("Filtruj po którejkolwiek wybranej wartości (A lub B)")]
		Or = 1,
		[FriendlyName("Filtruj po wszystkich wybranych wartościach (A i B)")]
		And = 10
	}
}
