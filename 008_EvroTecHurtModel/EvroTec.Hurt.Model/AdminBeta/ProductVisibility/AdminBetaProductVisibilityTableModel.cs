/*
 * Defines one row of the product visibility admin table. Each reference appears twice: a display
 * string tagged as the column, and an untagged id or enum beside it. The column's
 * FilterPropertyName points at the id-typed or enum-typed field of the visibility filter. Those
 * names are plain strings, so they must follow any rename in the filter.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.ProductVisibility
{
    [FriendlyName("Widoczności produktów")]
    public class AdminBetaProductVisibilityTableModel : AdminBetaObjectTableModelWithActions
    {

        #region Kolumny listy obiektów

        /// <summary>
        /// The ID column is hidden by default and, unlike the category tables, does not set
        /// CanOrder.
        /// </summary>
        [FriendlyName("ID")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, FilterPropertyName = "Id")]
        public long Id { get; set; }

        /// <summary>
        /// The column shows the enum's friendly name as text but filters on VisibilityType; the
        /// enum value itself sits below.
        /// </summary>
        [FriendlyName("Typ widoczności")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "VisibilityType")]
        public string VisibilityTypeFriendlyName { get; set; }
        public TypWidocznosci VisibilityType { get; set; }

        /// <summary>
        /// The client, client category, product, category and feature columns all leave CanOrder at
        /// its default, and the ids behind them are nullable.
        /// </summary>
        [FriendlyName("Klient")]
        [AdminObjectTableColumn(FilterPropertyName = "ClientId")]
        public string ClientName { get; set; }
        public long? ClientId { get; set; }

        [FriendlyName("Kategoria klienta")]
        [AdminObjectTableColumn(FilterPropertyName = "ClientCategoryId")]
        public string ClientCategoryName { get; set; }
        public long? ClientCategoryId { get; set; }

        [FriendlyName("Produkt")]
        [AdminObjectTableColumn(FilterPropertyName = "ProductId")]
        public string ProductName { get; set; }
        public long? ProductId { get; set; }

        [FriendlyName("Kategoria produktu")]
        [AdminObjectTableColumn(FilterPropertyName = "ProductCategoryId")]
        public string ProductCategoryName { get; set; }
        public long? ProductCategoryId { get; set; }

        [FriendlyName("Cecha produktu")]
        [AdminObjectTableColumn(FilterPropertyName = "ProductFeatureId")]
        public string ProductFeatureName { get; set; }
        public long? ProductFeatureId { get; set; }

        [FriendlyName("Synchronizowany z ERP")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool, FilterPropertyName = "Synchronized")]
        public bool Synchronized { get; set; }
        #endregion
    }
}
