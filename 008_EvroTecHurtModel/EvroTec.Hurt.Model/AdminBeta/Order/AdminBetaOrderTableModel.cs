/*
 * Describes one row of the admin orders table. Properties in the first region become columns, with
 * labels, sort flags, cell renderers and, through FilterPropertyName, the
 * AdminBetaOrderTableFilter property each column filters on. Where the model has a property with
 * the filter's name, nameof is used, which checks only this class's member. Filter-only names such
 * as PayerId are written as string literals, so these must be updated by hand if the filter is
 * renamed. The second region carries raw values that have no column attribute.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.AdminBeta.Order
{
    [FriendlyName("Zamówienia")]
    public class AdminBetaOrderTableModel : AdminBetaObjectTableModelWithActions
    {
        #region Kolumny widoczne w tabeli

        /// <summary>
        /// nameof(Id) resolves to this class's own Id; the link works because the filter has a
        /// property with the same name.
        /// </summary>
        [FriendlyName("ID")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(Id))]
        public long Id { get; set; }

        /// <summary>
        /// Rendered as a dictionary subtable, so one cell can list several order numbers, each key
        /// holding a list of strings.
        /// </summary>
        [FriendlyName("Numer zamówienia")]
        [AdminObjectTableColumn(CanOrder = true, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.DictionarySubtable)]
        public Dictionary<string, List<string>> OrderNumber { get; set; }

        [FriendlyName("Parametry dodatkowe")]
        [AdminObjectTableColumn(CanOrder = false, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.DictionarySubtable)]
        public Dictionary<string, List<string>> AdditionalFields { get; set; }

        [FriendlyName("Data dodania")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(CreatedDate))]
        public string CreatedDate { get; set; }

        [FriendlyName("Uwagi")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(Comments))]
        public string Comments { get; set; }

        /// <summary>
        /// The amount cell's filter is wired to the net-value range only; GrossValueRange in the
        /// filter has no column pointing at it.
        /// </summary>
        [FriendlyName("Wartość")]
        [AdminObjectTableColumn(
            CanOrder = true,
            CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.AmountValue,
            FilterPropertyName = "NettoValueRange"
        )]
        public AdminBetaObjectTableAmountValueDisplayCell Value { get; set; }

        [FriendlyName("Klient")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(ClientId))]
        public string ClientName { get; set; }

        /// <summary>
        /// Literal strings are used here and on the next column because this model has no PayerId
        /// or EmployeeThatPlacedOrderId property to pass to nameof.
        /// </summary>
        [FriendlyName("Płatnik")]
        [AdminObjectTableColumn(CanOrder = false, FilterPropertyName = "PayerId")]
        public string PayerName { get; set; }

        [FriendlyName("Pracownik składający zamówienie")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "EmployeeThatPlacedOrderId")]
        public string EmployeeThatPlacedOrder { get; set; }

        /// <summary>
        /// Filters on StatusId, a plain property in the extra-fields region, while the cell shows
        /// the whole DocumentStatusDto through the DocumentStatus renderer.
        /// </summary>
        [FriendlyName("Status")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(StatusId), CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.DocumentStatus)]
        public DocumentStatusDto Status { get; set; }

        [FriendlyName("Definicja ERP")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(ErpDocumentDefinition))]
        public string ErpDocumentDefinition { get; set; }

        [FriendlyName("Pole tekstowe 1")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(TextField1))]
        public string TextField1 { get; set; }

        [FriendlyName("Pole tekstowe 2")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(TextField2))]
        public string TextField2 { get; set; }

        [FriendlyName("Pole tekstowe 3")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(TextField3))]
        public string TextField3 { get; set; }

        [FriendlyName("Pole tekstowe 4")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(TextField4))]
        public string TextField4 { get; set; }

        [FriendlyName("Pole tekstowe 5")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(TextField5))]
        public string TextField5 { get; set; }

        [FriendlyName("Kod rabatowy")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(CouponCode))]
        public string CouponCode { get; set; }

        [FriendlyName("Sposób płatności")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(PaymentName))]
        public string PaymentName { get; set; }

        [FriendlyName("Sposób dostawy")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(DeliveryName))]
        public string DeliveryName { get; set; }

        [FriendlyName("Miejsce kosztów")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(CostLocation))]
        public string CostLocation { get; set; }

        /// <summary>
        /// Non-nullable here, so each row is either true or false, while the matching filter
        /// property is a nullable bool.
        /// </summary>
        [FriendlyName("Zamowienie złożone przez Api")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(Api))]
        public bool Api { get; set; }

        /// <summary>
        /// Ordering is turned off for this subtable cell, which filters on the PaymentProvider enum
        /// in the filter.
        /// </summary>
        [FriendlyName("Płatność online")]
        [AdminObjectTableColumn(
            CanOrder = false,
            CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.DictionarySubtable,
            FilterPropertyName = "PaymentProvider"
        )]
        public Dictionary<string, List<string>> OnlinePayments { get; set; }
        #endregion

        #region Dodatkowe pola
        /// <summary>
        /// These properties carry no AdminObjectTableColumn attribute, so they travel with the row
        /// without being declared as columns.
        /// </summary>
        public bool HasImportErrorNotification { get; set; }
        /// <summary>
        /// This property exists so that the Status column can reference it with nameof(StatusId).
        /// </summary>
        public long StatusId { get; set; }

        public long? CurrencyId { get; set; }
        /// <summary>
        /// Net value is nullable but gross value is not, so code that reads NettoValue must handle
        /// a missing value.
        /// </summary>
        public decimal? NettoValue { get; set; }
        public decimal GrossValue { get; set; }

        /// <summary>
        /// This property serves as the nameof target for the Client column's filter link, while the
        /// column itself shows ClientName.
        /// </summary>
        public long ClientId { get; set; }
        public long? EmployeeThatPlacedOrderForClientId { get; set; }
        #endregion
    }
}
