/*
 * Models a menu as a list of elements. Each element can point at a URL, page, product category,
 * additional content, icon or advertisement, and can nest child elements. Elements hold both the
 * related ids and the loaded objects, and nothing here keeps the two in step.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.File;
using EvroTec.Hurt.Model.Contracts.DTOs.Product;
using EvroTec.Hurt.Model.Contracts.DTOs.Visibility;
using EvroTec.Hurt.Model.Contracts.Shared;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Page;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Menu
{
    public class MenuDto
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public List<MenuElementDto> Elements { get; set; }
    }
    /// <summary>
    /// Implements IObiektWidocznyDlaOkreslonychKlientow; WidocznoscId and Widocznosc hold the id
    /// and object of its VisibilityDto.
    /// </summary>
    public class MenuElementDto : IObiektWidocznyDlaOkreslonychKlientow
    {
        public long Id { get; set; }
        /// <summary>
        /// The tree can be given both as flat ParentId links and as nested ChildrenElements, and no
        /// code here derives one from the other.
        /// </summary>
        public long? ParentId { get; set; }
        public string Title { get; set; }
        public UrlWithTarget Url { get; set; }
        public int? PageId { get; set; }
        public long? ProductCategoryId { get; set; }
        public int? AdditionalContentId { get; set; }
        public int? IconId { get; set; }
        public int? AdvertisementId { get; set; }
        public string[] AdditionalCssClass { get; set; }
        public AccesLevel AccessLevel { get; set; }
        public string TitleColor { get; set; }
        /// <summary>
        /// Order is a plain int position; nothing here sorts elements by it.
        /// </summary>
        public int Order { get; set; }
        public long? WidocznoscId { get; set; }
        public long MenuId { get; set; }
        public MenuElementType ElementType { get; set; }
        public MenuElementAdditionalContentType AdditionalContentType { get; set; }

        public VisibilityDto Widocznosc { get; set; }
        public ProductCategoryDto ProductCategory { get; set; }
        public Tresc Page { get; set; }
        public PageElementToRenderDto AdditionalContent { get; set; }
        public File.FileDto Icon { get; set; }
        public File.FileDto Advertisement { get; set; }

        public string PageUrl { get; set; }
        public string PageTarget { get; set; }
        public UrlTarget PageTargetType { get; set; }
        public MenuElementDto[] ChildrenElements { get; set; } 
    }
}
