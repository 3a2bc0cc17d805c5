/*
 * Relation kinds: Favorities (1) and InfoAvaibility (2).
 */
namespace EvroTec.Hurt.Model.Enums
{
	public enum Relation
	{
		Favorities = 1,
		InfoAvaibility = 2,
	}
}
