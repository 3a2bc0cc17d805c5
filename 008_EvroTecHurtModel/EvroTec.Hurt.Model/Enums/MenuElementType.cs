/*
 * Menu element kinds: a link defined by hand, a link replaced by the URL of an existing page, or a
 * product category whose URL replaces the link and whose subcategories appear as child menu items.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
	public enum MenuElementType
	{
		[FriendlyName("Element menu z ręcznie określonym linkiem", "Link zdefiniowany ręcznie przez użytkownika")]
		UrlWithTarget = 0,
		[FriendlyName("Element menu kierujący do istniejącej strony w systemie", "Link zostanie zastąpiony adresem URL wybranej strony")]
		ExistingPage = 1,
		[FriendlyName("Element menu kierujący do istniejącej kategorii produktu w systemie", "Link zostanie zastąpiony adresem URL wybranej kategorii; podkategorie zostaną wyświetlone jako podrzędne elementy menu")]
		ProductCategory = 2
	}
}
