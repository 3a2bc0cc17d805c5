/*
 * Describes one row of the admin table of basket items. Unlike the other row models, it extends
 * AdminBetaObjectTableModel rather than the WithActions variant. Dates, product quantity and item
 * type are carried as strings. The numeric UnitId and Quantity, like Id, have no column attribute.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Contracts.DTOs.File;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Basket.Items {
    [FriendlyName("Pozycje koszyka")]
    public class AdminBetaBasketItemTableModel : AdminBetaObjectTableModel {
        public long Id { get; set; }

        [FriendlyName("ID produktu")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "ProductId")]
        public long ProductId { get; set; }

        /// <summary>
        /// This is the only column here that sets IsVisibleByDefault to true explicitly. The Image
        /// cell editor is chosen for its FileDto.
        /// </summary>
        [FriendlyName("Zdjęcie")]
        [AdminObjectTableColumn(IsVisibleByDefault = true,
            CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Image)]
        public FileDto ProductPhoto { get; set; }

        [FriendlyName("Nazwa produktu")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "ProductName")]
        public string ProductName { get; set; }

        [FriendlyName("Symbol produktu")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "ProductCode")]
        public string ProductCode { get; set; }

        [FriendlyName("Kod kreskowy")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "ProductEan")]
        public string ProductEan { get; set; }

        [FriendlyName("Ilość produktów")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "ProductsQuantity")]
        public string ProductsQuantity { get; set; }

        [FriendlyName("Opis produktu")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "ProductDescription")]
        public string ProductDescription { get; set; }

        /// <summary>
        /// The column filters through AddedDateRange rather than AddedDate, so the filter side is
        /// named for a range while the cell holds a single string. ModificationDate is linked the
        /// same way, through ModificationDateRange.
        /// </summary>
        [FriendlyName("Data dodania pozycji")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "AddedDateRange")]
        public string AddedDate { get; set; }

        [FriendlyName("Data modyfikacji pozycji")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "ModificationDateRange")]
        public string ModificationDate { get; set; }

        /// <summary>
        /// The FilterPropertyName is the plural ItemTypes, which differs from this property's name.
        /// </summary>
        [FriendlyName("Typ pozycji")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "ItemTypes")]
        public string ItemType { get; set; }

        /// <summary>
        /// The array is shown through the ArraySubtable editor. This column sets neither
        /// FilterPropertyName nor CanOrder.
        /// </summary>
        [FriendlyName("Idwidualizacje")]
        [AdminObjectTableColumn(CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.ArraySubtable)]
        public string[] Individualization { get; set; }

        public long UnitId { get; set; }
        public decimal Quantity { get; set; }
    }
}
