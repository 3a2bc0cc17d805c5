/*
 * Carries one product category for synchronization: its name, visibility, parent link, image ids,
 * meta fields, free text slots, template and access settings, plus a check for manually added
 * records.
 */
using EvroTec.Hurt.Model.Contracts.Shared;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces.Sync;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Product
{
    public class ProductCategoryDto : ISynchronizableObject
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
        public int? ImageId { get; set; }
        /// <summary>
        /// Nullable, so a category can be stored without any parent id.
        /// </summary>
        public long? ParentId { get; set; }
        public int? ThumbnailId { get; set; }
        public int GroupId { get; set; }
        public string Description { get; set; }
        public int Order { get; set; }
        public bool ShowFilters { get; set; }
        public AdresUrl Url { get; set; }
        public UrlWithTarget UrlWithTarget { get; set; }
        public string MetaDescription { get; set; }
        public string MetaTags { get; set; }
        public string MetaTitle { get; set; }
        public AccesLevel AccessLevel { get; set; }
        public string DescriptionForProduct { get; set; }
        public string CssClass { get; set; }
        /// <summary>
        /// Text1 to Text5 and ImageId1 to ImageId5 are numbered slots with no meaning given in this
        /// class.
        /// </summary>
        public string Text1 { get; set; }
        public string Text2 { get; set; }
        public string Text3 { get; set; }
        public string Text4 { get; set; }
        public string Text5 { get; set; }
        public int? ImageId1 { get; set; }
        public int? ImageId2 { get; set; }
        public int? ImageId3 { get; set; }
        public int? ImageId4 { get; set; }
        public int? ImageId5 { get; set; }

        public string DisplayCategoryTemplate { get; set; }
        public long? ContentCategoryId { get; set; }
        public bool SkipIntegration { get; set; }

        public bool IsManuallyAdded()
        {
            // Only the sign of Id decides: Id -5 returns true, while 0 and 12 both return false.
            return Id < 0;
        }
    }
}
