/*
 * Substitute type: Jednostronny (0) or Dwustronny (1).
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
	public enum TypZamiennika
	{
		Jednostronny=0,
		Dwustronny=1
	}
}
