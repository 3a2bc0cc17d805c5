/*
 * One column of a page row to render. It holds the column's name and type name, CSS classes and
 * styles, grouping method with accordion name and collapsed flag, the controller and action names
 * it refers to, and header and footer text.
 */
using EvroTec.Hurt.Model.Info;
using System;

namespace EvroTec.Hurt.Model.Page
{
    public class PageColumnToRenderDto
    {
        public long Id { get; set; }

        public string Name { get; set; }

        public string TypeName { get; set; }

        public string CssClasses { get; set; }

        public string CssStyles { get; set; }

        public SposobGrupowania ControlGroupMethod { get; set; }

        public string AccordionName { get; set; }

        public bool AccordionIsCollapsed { get; set; }

        public string ControllerName { get; set; }

        public string ControllerActionName { get; set; }

        public string Header { get; set; }

        public string Footer { get; set; }

        /// <summary>
        /// This date is not nullable, so a column without a date holds DateTime.MinValue.
        /// </summary>
        public DateTime ObsoletionDate { get; set; }

        public bool RenderColumnIfContentEmpty { get; set; }
    }
}
