/*
 * A row of a page element with its CSS, fluid container flag, grouping and accordion settings, and
 * the columns it contains. The RenderRowAsColumn flag marks a row that is rendered as a column.
 */
using EvroTec.Hurt.Model.Info;

namespace EvroTec.Hurt.Model.Page
{
    public class PageRowToRenderDto
    {
        public long Id { get; set; }

        public bool RenderRowAsColumn { get; set; }

        public string CssStyles { get; set; }

        public string CssClasses { get; set; }

        public bool IsContainerFluid { get; set; }

        public SposobGrupowania ControlGroupMethod { get; set; }

        public string AccordionName { get; set; }

        public bool AccordionIsCollapsed { get; set; }

        public PageColumnToRenderDto[] Columns { get; set; }
    }
}
