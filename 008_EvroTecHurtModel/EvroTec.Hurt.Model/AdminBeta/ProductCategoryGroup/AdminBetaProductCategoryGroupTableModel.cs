/*
 * Defines one row of the product category group admin table. Properties with
 * AdminObjectTableColumn are the columns, and their FilterPropertyName strings tie each one to the
 * same-named property of the group table filter, so renaming either side needs the string updated.
 * Many columns set IsVisibleByDefault to false; Id, Name, GroupOrder, IsVisible and AccessLevel do
 * not. Id properties without the attribute carry the reference behind a displayed name or image.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Contracts.DTOs.File;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.ProductCategoryGroup
{
    [FriendlyName("Grupy kategorii produktów")]
    public class AdminBetaProductCategoryGroupTableModel : AdminBetaObjectTableModelWithActions
    {

        #region Kolumny listy obiektów

        [FriendlyName("ID")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Id")]
        public int Id { get; set; }

        [FriendlyName("Nazwa")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Name")]
        public string Name { get; set; }

        [FriendlyName("Kolejność")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "GroupOrder")]
        public int GroupOrder { get; set; }

        [FriendlyName("Widoczna")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "IsVisible", CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool IsVisible { get; set; }

        [FriendlyName("Producencka")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, CanOrder = true, FilterPropertyName = "IsProducerGroup", CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool IsProducerGroup { get; set; }

        /// <summary>
        /// An array value rendered through the ArraySubtable cell editor, with ordering switched
        /// off.
        /// </summary>
        [FriendlyName("Parsy budowy kategorii")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, CanOrder = false, FilterPropertyName = "Parsy", CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.ArraySubtable)]
        public string[] Parsy { get; set; }

        /// <summary>
        /// Displays the group name but filters on ComplementaryGroupId; the id below is nullable,
        /// like the filter field, so a row can have no such group.
        /// </summary>
        [FriendlyName("Grupuj po")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, CanOrder = false, FilterPropertyName = "ComplementaryGroupId")]
        public string ComplementaryGroupName { get; set; }
        public int? ComplementaryGroupId { get; set; }

        /// <summary>
        /// Sets no FilterPropertyName, and the group filter has no image field; ImageId below holds
        /// the id while Image is the FileDto shown in the cell.
        /// </summary>
        [FriendlyName("Obrazek")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, CanOrder = false, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Image)]
        public FileDto Image { get; set; }
        public int? ImageId { get; set; }

        /// <summary>
        /// A string here, while the filter's AccessLevel is the AccesLevel enum; the column still
        /// names that filter property and can be ordered.
        /// </summary>
        [FriendlyName("Dostęp")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "AccessLevel")]
        public string AccessLevel { get; set; }

        [FriendlyName("Opis zbiorczy")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, CanOrder = false, FilterPropertyName = "CollectiveDescription")]
        public string CollectiveDescription { get; set; }

        /// <summary>
        /// This and the next search flag are hidden by default yet orderable, and use the Bool cell
        /// editor like IsVisible.
        /// </summary>
        [FriendlyName("Grupuj wyniki szukania według tej grupy")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, CanOrder = true, FilterPropertyName = "GroupSearchResults", CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool GroupSearchResults { get; set; }

        [FriendlyName("Pomijaj produkty tej grupy w szukaniu")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, CanOrder = true, FilterPropertyName = "SkipProductsInSearch", CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool SkipProductsInSearch { get; set; }
        #endregion
    }
}
