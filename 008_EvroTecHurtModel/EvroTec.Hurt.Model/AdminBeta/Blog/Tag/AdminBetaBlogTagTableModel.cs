/*
 * Defines the two columns of the blog tag admin table, which derives from
 * AdminBetaObjectTableModelWithActions. Both columns can be ordered and name their filter property
 * by string.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Blog.Tag
{
    [FriendlyName("Tagi wpisów bloga")]
    public class AdminBetaBlogTagTableModel : AdminBetaObjectTableModelWithActions
    {
        [FriendlyName("ID")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Id")]
        public int Id { get; set; }

        /// <summary>
        /// Only Name sets InlineEditPropertyName; both strings match properties called Name on the
        /// tag filter and inline edit model, so a rename there must change them too.
        /// </summary>
        [FriendlyName("Nazwa")]
        [AdminObjectTableColumn(CanOrder = true, InlineEditPropertyName = "Name", FilterPropertyName = "Name")]
        public string Name { get; set; }


    }
}
