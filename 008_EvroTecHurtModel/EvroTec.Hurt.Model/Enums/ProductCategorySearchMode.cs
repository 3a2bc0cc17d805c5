/*
 * Category choice: the first leaf, which has no subcategories (1), or the first root, which has no
 * parent (3).
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
	public enum ProductCategorySearchMode
	{
		[FriendlyName("Pierwsza znaleziona spośród najbardziej zagnieżdżonych - kategoria nie posiada podkategorii")]
		FirstLeaf = 1,
		[FriendlyName("Pierwsza znaleziona spośród najmniej zagnieżdżonych - kategoria główna, bez kategorii nadrzędnej")]
		FirstRoot = 3
	}
}
