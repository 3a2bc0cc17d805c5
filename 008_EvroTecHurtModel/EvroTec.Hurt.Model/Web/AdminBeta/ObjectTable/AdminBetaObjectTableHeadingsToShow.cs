/*
 * Holds a type's display name with two column lists, all headings and the shown ones, as separate
 * properties.
 */
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable
{
    public class AdminBetaObjectTableHeadingsToShow
    {
        public string FriendlyTypeName { get; set; }
        public List<AdminBetaObjectTableColumn> AllHeadings { get; set; }
        public List<AdminBetaObjectTableColumn> ShownHeadings { get; set; }
    }
}
