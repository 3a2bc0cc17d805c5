/*
 * Describes one content entry: its id, name, access level, flags, optional CSS classes and width,
 * role list and modal opening type. Other content entries can be attached through the nullable
 * ContentShownAs ids, and VisibilityId links an optional visibility record.
 */
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Enums.JS;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Content
{
    public class ContentDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string? Symbol { get; set; }
        public AccesLevel AccessLevel { get; set; }
        public bool Active { get; set; }
        public string? Description { get; set; }
        public string? Tags { get; set; }
        public bool Systemic { get; set; }
        public bool ShowMenu { get; set; }
        public string? AdditionalCssClass { get; set; }
        public string? AdditionalManualCssClass { get; set; }
        public RoleType[]? Role { get; set; }
        public string? Width { get; set; }
        public SposobOtwieraniaModal OpeningType { get; set; }
        public bool ContentsAsMenu { get; set; }
        public long? VisibilityId { get; set; }
        public long? ContentShownAsHeaderId { get; set; }
        public long? ContentShownAsFootprintId { get; set; }
        public long? ContentShownAsLeftMenuId { get; set; }
        public string? LeftMenuWidth { get; set; }
        /// <summary>
        /// SystemicPage is a non-nullable enum, so content without a systemic page still carries
        /// the enum's zero value.
        /// </summary>
        public PageIdentificator SystemicPage { get; set; }
    }
}
