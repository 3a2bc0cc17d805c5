/*
 * Search box display mode: Input (10) or PokazujNaCalejStronie (20).
 */
namespace EvroTec.Hurt.Model.Enums
{
	public enum TrybPokazywaniaWyszukiwarki
	{
		Input=10,
		PokazujNaCalejStronie = 20
	}
}
