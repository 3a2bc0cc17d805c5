/*
 * Variables for basket rules; the single member, WeightUsed, has value 1.
 */
namespace EvroTec.Hurt.Model.Enums.AkcjeKoszyka
{
	public enum BasketRuleVariable
	{
		WeightUsed = 1,
	}
}
