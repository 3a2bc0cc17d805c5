/*
 * Describes one line item row in an order's items table. Column attributes set sorting, default
 * visibility, cell renderers and filter links to AdminBetaOrderProductTableFilter. The Price and
 * Value cells are display objects, and the raw net and gross decimals sit in a separate region
 * with no column attributes. The class derives from AdminBetaObjectTableModel rather than the
 * WithActions base used by the order and attachment tables.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Contracts.DTOs.File;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.AdminBeta.Order.OrderProduct
{
    [FriendlyName("Pozycje zamówienia")]
    public class AdminBetaOrderProductTableModel : AdminBetaObjectTableModel
    {
        #region Kolumny widoczne w tabeli

        /// <summary>
        /// Sortable but hidden by default, along with AddProductDate and PositionType, so these
        /// appear only when the user turns them on.
        /// </summary>
        [FriendlyName("ID")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false)]
        public long Id { get; set; }

        [FriendlyName("Kod kreskowy")]
        [AdminObjectTableColumn(IsVisibleByDefault = true)]
        public string Ean { get; set; }

        [FriendlyName("Symbol")]
        [AdminObjectTableColumn(IsVisibleByDefault = true)]
        public string Symbol { get; set; }

        [FriendlyName("Zdjęcie")]
        [AdminObjectTableColumn(CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Image)]
        public FileDto ProductPhoto { get; set; }

        /// <summary>
        /// Uses the literal "ProductId" because this model has no such property, so renaming the
        /// filter property would silently break the link.
        /// </summary>
        [FriendlyName("Nazwa produktu")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "ProductId")]
        public string ProductName { get; set; }

        /// <summary>
        /// Price and Value use the amount renderer and can be sorted, but set no filter link.
        /// </summary>
        [FriendlyName("Cena")]
        [AdminObjectTableColumn(CanOrder = true, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.AmountValue)]
        public AdminBetaObjectTableAmountValueDisplayCell Price { get; set; }

        [FriendlyName("Wartość")]
        [AdminObjectTableColumn(CanOrder = true, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.AmountValue)]
        public AdminBetaObjectTableAmountValueDisplayCell Value { get; set; }

        /// <summary>
        /// Kept as a string, so the displayed quantity is already formatted text, not a number to
        /// calculate with.
        /// </summary>
        [FriendlyName("Ilość")]
        [AdminObjectTableColumn(CanOrder = true)]
        public string Quantity { get; set; }

        [FriendlyName("Data dodania produktu")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false, FilterPropertyName = nameof(AddProductDate))]
        public string AddProductDate { get; set; }

        [FriendlyName("Opis pozycji")]
        [AdminObjectTableColumn(CanOrder = true)]
        public string Description { get; set; }

        /// <summary>
        /// A string here but the TypPozycjiZamowienia enum in the filter; nameof only checks this
        /// class, so the link depends on both sharing the name PositionType.
        /// </summary>
        [FriendlyName("Typ pozycji")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false, FilterPropertyName = nameof(PositionType))]
        public string PositionType { get; set; }

        [FriendlyName("Parametry dodatkowe")]
        [AdminObjectTableColumn(CanOrder = false, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.DictionarySubtable)]
        public Dictionary<string, List<string>> AdditionalFields { get; set; }

        #endregion

        #region Dodatkowe pola
        /// <summary>
        /// Raw net and gross price and value amounts for each row, all non-nullable, kept apart
        /// from the display cells above.
        /// </summary>
        public decimal NettoPrice { get; set; }
        public decimal GrossPrice { get; set; }
        public decimal NettoValue { get; set; }
        public decimal GrossValue { get; set; }
        #endregion
    }
}
