/*
 * Describes one row of the blog category admin table. It ties each column, by property name, to
 * the filter and inline edit properties that act on it.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Blog.Category
{
    [FriendlyName("Kategorie bloga")]
    public class AdminBetaBlogCategoryTableModel : AdminBetaObjectTableModelWithActions
    {
        [FriendlyName("ID")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Id")]
        public long Id { get; set; }

        [FriendlyName("Aktywny")]
        [AdminObjectTableColumn(CanOrder = true, InlineEditPropertyName = "Active", CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool, FilterPropertyName = "Active")]
        public bool Active { get; set; }

        [FriendlyName("Nazwa")]
        [AdminObjectTableColumn(CanOrder = true, InlineEditPropertyName = "Name", FilterPropertyName = "Name")]
        public string Name { get; set; }

        /// <summary>
        /// The group is shown by name, but both inline editing and filtering go through
        /// BlogGroupId. That is a single nullable id in the edit model and an id array in the
        /// filter.
        /// </summary>
        [FriendlyName("Grupa")]
        [AdminObjectTableColumn(CanOrder = true, InlineEditPropertyName = "BlogGroupId", FilterPropertyName = "BlogGroupId")]
        public string BlogGroupName { get; set; }

        /// <summary>
        /// The image column cannot be ordered and names no filter or inline edit property.
        /// </summary>
        [FriendlyName("Zdjęcie")]
        [AdminObjectTableColumn(CanOrder = false)]
        public int? ImageId { get; set; }
    }
}
