/*
 * Defines one row of the product category admin table. Properties tagged with
 * AdminObjectTableColumn form the columns, and each FilterPropertyName string names the matching
 * property of the category table filter. The compiler does not check those strings, so they must
 * follow any rename in the filter. Untagged id properties sit beside display columns that show a
 * name or a file for the same reference.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Contracts.DTOs.File;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.ProductCategory
{
    [FriendlyName("Kategorie produktów")]
    public class AdminBetaProductCategoryTableModel : AdminBetaObjectTableModelWithActions
    {

        #region Kolumny listy obiektów

        [FriendlyName("ID")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Id")]
        public long Id { get; set; }

        [FriendlyName("Nazwa")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Name")]
        public string Name { get; set; }

        [FriendlyName("Widoczna")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "IsVisible", CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool IsVisible { get; set; }

        /// <summary>
        /// Shown through the Image cell editor with ordering off; it sets no FilterPropertyName,
        /// and the category filter has no image field. ImageId below holds the id behind it.
        /// </summary>
        [FriendlyName("Obrazek")]
        [AdminObjectTableColumn(CanOrder = false, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Image)]
        public FileDto Image { get; set; }
        public int? ImageId { get; set; }

        /// <summary>
        /// The column displays ParentCategoryName as text but filters through the ParentId filter
        /// field, which takes an id from the category dictionary; ParentId below holds that id for
        /// the row.
        /// </summary>
        [FriendlyName("Kategoria nadrzędna")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "ParentId")]
        public string ParentCategoryName { get; set; }
        public long? ParentId { get; set; }

        [FriendlyName("Grupa")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "GroupId")]
        public string GroupName { get; set; }
        /// <summary>
        /// Non-nullable here while the filter's GroupId is int?, so every row holds some group id,
        /// 0 when it was never set.
        /// </summary>
        public int GroupId { get; set; }

        [FriendlyName("Kolejność")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Order")]
        public int Order { get; set; }

        [FriendlyName("Pokazuj filtry")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "ShowFilters", CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool ShowFilters { get; set; }

        [FriendlyName("Pomijaj w integracji")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "SkipIntegration", CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool SkipIntegration { get; set; }

        #endregion
    }
}
