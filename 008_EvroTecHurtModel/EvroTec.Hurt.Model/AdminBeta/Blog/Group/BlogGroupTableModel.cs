/*
 * Describes one row of the blog group admin table. Both columns can be ordered and filtered, and
 * only the name column can also be edited inline.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Blog.Group
{
    [FriendlyName("Grupy bloga")]
    public class AdminBetaBlogGroupTableModel : AdminBetaObjectTableModelWithActions
    {
        [FriendlyName("ID")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Id")]
        public long Id { get; set; }

        [FriendlyName("Nazwa")]
        [AdminObjectTableColumn(CanOrder = true, InlineEditPropertyName = "Name", FilterPropertyName = "Name")]
        public string Name { get; set; }
    }
}
