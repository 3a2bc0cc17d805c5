/*
 * Variant dropdown items show a photo (0) or the family feature name (1).
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
	public enum ProductVariantDropdownControlProductShowType
	{
		[FriendlyName("Zdjęcie")]
		Photo = 0,
		[FriendlyName("Nazwa cechy rodzinowej")]
		Name = 1
	}
}
