/*
 * Extra content shown with a menu element: nothing (0), an existing page element (1) or an image
 * (2).
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
    public enum MenuElementAdditionalContentType
	{
		[FriendlyName("Nic nie pokazuj")]
		None = 0,
        [FriendlyName("Element strony")]
        ExistingPageElement,
		[FriendlyName("Obrazek")]
		Image,
	}
}
