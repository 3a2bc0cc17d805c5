/*
 * Describes one row of the blog post admin table and also implements IBlogPostBase. Each
 * attributed property is a column that names its filter property. Title, AccessLevel, Active and
 * Order also name an inline edit property. Dates are held as strings and categories as names
 * grouped in a dictionary, while the category ids sit in BlogCategoryIds without a column
 * attribute.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Contracts.DTOs.Blog;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Blog.Post
{
    [FriendlyName("Wpisy bloga")]

    public class AdminBetaBlogPostTableModel : AdminBetaObjectTableModelWithActions, IBlogPostBase
    {

        [FriendlyName("ID")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Id")]
        public long Id { get; set; }

        /// <summary>
        /// Category names are grouped under string keys, each holding a list of names, and are
        /// shown with the DictionarySubtable display editor. The column filters through the
        /// property named CategoryId.
        /// </summary>
        [FriendlyName("Kategorie bloga")]
        [AdminObjectTableColumn(CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.DictionarySubtable, FilterPropertyName = "CategoryId")]
        public Dictionary<string, List<string>> CategoriesNames { get; set; }

        /// <summary>
        /// The filter property name here, BlogPostTitle, differs from the inline edit property
        /// name, Title.
        /// </summary>
        [FriendlyName("Tytuł")]
        [AdminObjectTableColumn(CanOrder = true, InlineEditPropertyName = "Title",FilterPropertyName = "BlogPostTitle")]
        public string Title { get; set; }

        /// <summary>
        /// Created and Published are both held as strings, the same names and types used in
        /// BlogPostDateFields.
        /// </summary>
        [FriendlyName("Data dodania")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Created")]
        public string Created { get; set; }

        [FriendlyName("Dla kogo widoczny")]
        [AdminObjectTableColumn(CanOrder = true, InlineEditPropertyName = "AccessLevel", FilterPropertyName = "AccessLevel")]
        public string AccessLevel { get; set; }

        [FriendlyName("Aktywny")]
        [AdminObjectTableColumn(CanOrder = true, InlineEditPropertyName = "Active", CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool, FilterPropertyName = "Active")]
        public bool Active { get; set; }

        [FriendlyName("Treść")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Content")]
        public string Content { get; set; }

        /// <summary>
        /// The image column and the three gallery columns can be ordered but name no filter or
        /// inline edit property.
        /// </summary>
        [FriendlyName("Zdjęcie")]
        [AdminObjectTableColumn(CanOrder = true)]
        public int? ImageId { get; set; }

        /// <summary>
        /// Tags can be filtered but, without CanOrder, is not marked as orderable.
        /// </summary>
        [FriendlyName("Słowa kluczowe")]
        [AdminObjectTableColumn(FilterPropertyName = "Tags")]
        public string Tags { get; set; }
        [FriendlyName("Galeria 1")]
        [AdminObjectTableColumn(CanOrder = true)]
        public string Gallery1 { get; set; }
        [FriendlyName("Galeria 2")]
        [AdminObjectTableColumn(CanOrder = true)]
        public string Gallery2 { get; set; }
        [FriendlyName("Galeria 3")]
        [AdminObjectTableColumn(CanOrder = true)]
        public string Gallery3 { get; set; }

        /// <summary>
        /// Order is an int column that can be ordered, filtered and edited inline.
        /// </summary>
        [FriendlyName("Kolejność")]
        [AdminObjectTableColumn(CanOrder = true, InlineEditPropertyName = "Order", FilterPropertyName = "Order")]
        public int Order { get; set; }

        [FriendlyName("Data publikacji")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Published")]
        public string Published { get; set; }

        /// <summary>
        /// The category ids carry no column attribute and sit alongside the CategoriesNames column.
        /// </summary>
        public long[] BlogCategoryIds { get; set; }
    }
}
