/*
 * Base description of a row action link in an admin table, carrying controller and action names
 * with a value dictionary, a DirectUrl that is empty by default, a LinkTarget, title, tooltip,
 * modal flag and CSS classes. Instances come only from subclasses through the protected
 * constructor, and subclasses use AddCustomClassesToLink to append extra classes.
 */
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Model.Enums.AdminBeta.ActionLink;

namespace EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable.ActionLinks
{
    public class AdminBetaObjectTableActionLink
    {
        protected AdminBetaObjectTableActionLink(string controllerActionName, string controllerName, Dictionary<string, object> controllerActionAttributes, LinkTarget linkTarget = LinkTarget.CurrentWindow, string directUrl = "")
        {
            this.ControllerName = controllerName;
            this.ControllerActionName = controllerActionName;
            this.ControllerActionAttributes = controllerActionAttributes;
            this.DirectUrl = directUrl;
            this.LinkTarget = linkTarget;
        }

        public string Title { get; set; }

        public string TooltipText { get; set; }

        public string ControllerName { get; set; }

        public string ControllerActionName { get; set; }

        public string DirectUrl { get; set; }

        public LinkTarget LinkTarget { get; set; }

        public Dictionary<string, object> ControllerActionAttributes { get; set; }

        public bool ToggleModal { get; set; }

        public List<string> CssClass { get; set; }

        protected void AddCustomClassesToLink(string[] cssClasses)
        {
            // Null or empty input leaves the list untouched and skips the copy.
            if (cssClasses == null || cssClasses.Length == 0)
            {
                return;
            }

            // Concat builds a new list rather than appending in place, so another reference to the
            // old list keeps the previous classes. CssClass must already be non-null here.
            this.CssClass = this.CssClass.Concat(cssClasses).ToList();
        }
    }
}
