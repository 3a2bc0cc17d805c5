/*
 * Declares menu element management within one menu. It covers adding single elements or lists
 * under an optional parent, updating, reordering with reparenting, and removing an element
 * together with its children. It also covers reading elements for the current client or by id,
 * building a tree from a flat array, and resetting the cache.
 */
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Contracts.DTOs.Menu;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IMenuElementProvider
    { 
        void AddMenuElements(List<MenuElementDto> menuElements, long menuId, long? parentId = null);
        void AddMenuElement(MenuElementDto menuElement, long menuId, MenuElementType menuElementType, long? parentId = null);
        void Update(long menuId, long id, int languageId, MenuElementDto menuElement, IKlient requestingClient, int siteId);

        /// <summary>
        /// One nullable parent id applies to the whole batch of ids.
        /// </summary>
        void UpdateMenuElementsOrderAndParent(long? parentMenuElementId, long[] menuElementIds);

        void RemoveMenuElementAndChildren(long id, IKlient requestingClient, int siteId);

        MenuElementDto[] GetMenuElementsForCurrentClient(long menuId, IEvrotecHelper evrotecHelper, bool isRequestFromMobileDevice);

        MenuElementDto GetMenuElement(long id, int languageId, IKlient requestingClient, int siteId);

        MenuElementDto[] CreateMenuTree(MenuElementDto[] menuElements, IEvrotecHelper evrotecHelper);

        void ResetCache();
    }
}
