/*
 * Describes one control placed on a content page. It holds its parent, order, Bootstrap column
 * setting, background, paddings, margins and CSS classes. It also holds its access level, its
 * visibility rule, and whether it is active and rendered on mobile.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Model.Contracts.DTOs.File;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Model.Contracts.DTOs.PageContent
{
    public class PageControlDto
    {
        public int Id { get; set; }
        public int ParentId { get; set; }
        public string BootstrapColumns { get; set; }
        public string BackgroundColor { get; set; }
        public int? BackgroundImageId { get; set; }
        public int Order { get; set; }
        public string[] CustomCssClassesFromDictionary { get; set; }
        public string CustomCssClasses { get; set; }
        public string TypeName { get; set; }
        /// <summary>
        /// Values are untyped objects keyed by name, so readers must cast each one to the type they
        /// expect.
        /// </summary>
        public Dictionary<string, object> CustomParameters { get; set; }
        public AccesLevel AccessLevel { get; set; }
        public string ControlDescription { get; set; }
        public string Paddings { get; set; }
        public string Margins { get; set; }
        public long? VisibilityId { get; set; }
        public bool RenderOnMobile { get; set; }
        public bool Active { get; set; }
    }
}
