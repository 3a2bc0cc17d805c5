/*
 * How a product family limit is shown: products up to the limit without a "see more" button, with
 * the button, or only the button (0 to 2).
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.Interfaces.CustomProjects;

namespace EvroTec.Hurt.Model.Enums
{
	public enum FamilyLimit
	{
		[FriendlyName("Pokaż produkty do limitu bez przycisku zobacz więcej")]
		ProductsLimitnoButton=0,
		[FriendlyName("Pokaż produkty do limitu z przyciskiem")]
		ProductsLimit=1,

		[FriendlyName("Sam przycisk zobacz więcej")]
		OnlyButton=2
	}
}
