/*
 * Contract for fetching admin menu elements, either one by id or all elements of one menu as an
 * array, resolved for a language, a requesting IKlient and a site, plus element type numbers
 * mapped to their FriendlyNameAttribute.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.Contracts.DTOs.Menu;
using EvroTec.Hurt.Model.Enums.JS;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IAdminBetaMenuElementProvider
{
    MenuElementDto GetMenuElement(long menuElementId, int languageId, IKlient requestingClient, int siteId);
    MenuElementDto[] GetMenuElementsByMenuIdForAdmin(long menuId, int languageId, IKlient requestingClient, int siteId);

    Dictionary<int, FriendlyNameAttribute> GetMenuElementTypesWithFriendlyName();
}
