/*
 * A whole page to render. Along with the rows it inherits from PageElementToRenderDto, it adds a
 * name, meta description and keywords, an optional identificator, access level and an active flag.
 * It also has separate header, footer and left column elements, plus Bootstrap widths for the left
 * column and the page.
 */
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Enums.JS;

namespace EvroTec.Hurt.Model.Page
{
    public class PageToRenderDto : PageElementToRenderDto
    {
        public string Name { get; set; }

        public string MetaDescription { get; set; }

        public string MetaKeywords { get; set; }

        public PageIdentificator? PageIdentificator { get; set; }

        public AccesLevel AccessLevel { get; set; }

        public bool Active { get; set; }

        public PageElementToRenderDto HeaderPageElement { get; set; }

        public PageElementToRenderDto FooterPageElement { get; set; }

        public PageElementToRenderDto LeftColumnPageElement { get; set; }

        public SzerokoscBootstrapWidok LeftColumnBootstrapColumns { get; set; }

        public SzerokoscBootstrapWidok BootstrapColumns { get; set; }
    }
}
