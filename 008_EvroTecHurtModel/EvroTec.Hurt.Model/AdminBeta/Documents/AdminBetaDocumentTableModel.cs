/*
 * Describes one row of the ERP documents admin table, where each attributed property is a column.
 * Its AdminObjectTableColumn attribute sets whether the column can be ordered, whether it shows by
 * default, which cell display editor draws it and which criterion of AdminBetaDocumentTableFilter
 * filters it. The filter link goes through nameof, so renaming or removing a filter property fails
 * the build here instead of silently unlinking a column. Column names often differ from their
 * filter's (CreationDate is filtered by DocumentCreatedDate, Payer by PayerId), so match them by
 * FilterPropertyName, not by name. The unattributed properties at the end hold raw ids and amounts
 * beside the displayed text.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using EvroTec.Hurt.Model.Web.AdminBeta.RangeModel;

namespace EvroTec.Hurt.Model.AdminBeta.Documents
{
    [FriendlyName("Dokumenty z ERP")]
    public class AdminBetaDocumentTableModel : AdminBetaObjectTableModelWithActions
    {
        /// <summary>
        /// Non-nullable here while the filter's Id is long?, so a row always holds a value (0 if
        /// never set) even when the filter has none.
        /// </summary>
        [FriendlyName("ID")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaDocumentTableFilter.Id))]
        public long Id { get; set; }

        [FriendlyName("Nazwa")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaDocumentTableFilter.DocumentName))]
        public string DocumentName { get; set; }

        /// <summary>
        /// Dates reach the row as preformatted strings rather than DateTime values, matching the
        /// string date criteria of the filter.
        /// </summary>
        [FriendlyName("Data utworzenia")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaDocumentTableFilter.DocumentCreatedDate))]
        public string CreationDate { get; set; }

        /// <summary>
        /// AddedDate and DocumentSentDate are hidden by default but can still be ordered and
        /// filtered.
        /// </summary>
        [FriendlyName("Data dodania")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false, FilterPropertyName = nameof(AdminBetaDocumentTableFilter.DocumentAddedDate) )]
        public string AddedDate { get; set; }


        [FriendlyName("Data wysłania dokumentu")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false, FilterPropertyName = nameof(AdminBetaDocumentTableFilter.DocumentSentDate))]
        public string DocumentSentDate { get; set; }

        /// <summary>
        /// Payer, Receiver and SubaccountPlacingTheOrder show text but are filtered by id criteria,
        /// and none of the three can be ordered. The row also carries PayerId, ReceiverId and
        /// SubaccountPlacingTheOrderId below.
        /// </summary>
        [FriendlyName("Płatnik")]
        [AdminObjectTableColumn(CanOrder = false, FilterPropertyName = nameof(AdminBetaDocumentTableFilter.PayerId))]
        public string Payer { get; set; }


        [FriendlyName("Odbiorca")]
        [AdminObjectTableColumn(CanOrder = false, FilterPropertyName = nameof(AdminBetaDocumentTableFilter.ReceiverId))]
        public string Receiver { get; set; }

        [FriendlyName("Subkonto składające zamówienie")]
        [AdminObjectTableColumn(CanOrder = false, IsVisibleByDefault = false, FilterPropertyName = nameof(AdminBetaDocumentTableFilter.SubaccountPlacingTheOrder))]
        public string SubaccountPlacingTheOrder { get; set; }

        /// <summary>
        /// The status column holds a DocumentStatusDto drawn by the DocumentStatus cell editor and
        /// filtered by StatusId. The row also keeps a separate StatusId below.
        /// </summary>
        [FriendlyName("Status")]
        [AdminObjectTableColumn(CanOrder = true, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.DocumentStatus, FilterPropertyName = nameof(AdminBetaDocumentTableFilter.StatusId))]
        public DocumentStatusDto Status { get; set; }

        /// <summary>
        /// Value is a display cell object rather than a number, and only the netto range filters
        /// it. NettoValue and GrossValue below keep the raw amounts.
        /// </summary>
        [FriendlyName("Wartość")]
        [AdminObjectTableColumn(CanOrder = true, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.AmountValue, FilterPropertyName =nameof(AdminBetaDocumentTableFilter.NettoValueRange))]
        public AdminBetaObjectTableAmountValueDisplayCell Value { get; set; }

        [FriendlyName("Numer obcy")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false, FilterPropertyName = nameof(AdminBetaDocumentTableFilter.ForeignNumber))]
        public string ForeignNumber { get; set; }

        [FriendlyName("Numer własny")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false, FilterPropertyName = nameof(AdminBetaDocumentTableFilter.CustomOrderName))]
        public string CustomOrderName { get; set; }

        /// <summary>
        /// Both array columns render as subtables. RelatedDocuments has no filter criterion, while
        /// RelatedWaybills is filtered by WaybillLetter.
        /// </summary>
        [FriendlyName("Powiązane dokumenty")]
        [AdminObjectTableColumn(CanOrder = false, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.ArraySubtable, IsVisibleByDefault = false)]
        public string[] RelatedDocuments { get; set; }
        [FriendlyName("Listy przewozowe")]
        [AdminObjectTableColumn(CanOrder = false, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.ArraySubtable, IsVisibleByDefault = false, FilterPropertyName = nameof(AdminBetaDocumentTableFilter.WaybillLetter))]
        public string[] RelatedWaybills { get; set; }

        /// <summary>
        /// This column is orderable but has no linked filter criterion.
        /// </summary>
        [FriendlyName("Powiązane zamówienie")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false)]
        public string RelatedOrderName { get; set; }

        [FriendlyName("Uwagi")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false, FilterPropertyName = nameof(AdminBetaDocumentTableFilter.Notes))]
        public string Notes { get; set; }

        /// <summary>
        /// Paid has no filter criterion. HasPdf is filtered by the nullable HasPdf, so the filter
        /// can leave it unset while the row always holds true or false.
        /// </summary>
        [FriendlyName("Zapłacono")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool Paid { get; set; }

        [FriendlyName("Wygenerowano PDF")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool, FilterPropertyName = nameof(AdminBetaDocumentTableFilter.HasPdf))]
        public bool HasPdf { get; set; }

        /// <summary>
        /// The five text fields pair one-to-one with TextField1 to TextField5 of the filter, and
        /// all are hidden by default.
        /// </summary>
        [FriendlyName("Pole tekstowe 1")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false, FilterPropertyName = nameof(AdminBetaDocumentTableFilter.TextField1))]
        public string TextField1 { get; set; }

        [FriendlyName("Pole tekstowe 2")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false, FilterPropertyName = nameof(AdminBetaDocumentTableFilter.TextField2))]
        public string TextField2 { get; set; }

        [FriendlyName("Pole tekstowe 3")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false, FilterPropertyName = nameof(AdminBetaDocumentTableFilter.TextField3))]
        public string TextField3 { get; set; }

        [FriendlyName("Pole tekstowe 4")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false, FilterPropertyName = nameof(AdminBetaDocumentTableFilter.TextField4))]
        public string TextField4 { get; set; }

        [FriendlyName("Pole tekstowe 5")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false, FilterPropertyName = nameof(AdminBetaDocumentTableFilter.TextField5))]
        public string TextField5 { get; set; }

        /// <summary>
        /// Every property above carries FriendlyName and a column attribute, but those from here on
        /// carry neither. They hold raw ids and amounts alongside the displayed columns.
        /// </summary>
        public long? StatusId { get; set; }

        public long? CurrencyId { get; set; }

        /// <summary>
        /// NettoValue is non-nullable while GrossValue is nullable, so a row may lack a gross
        /// amount but always has a netto one (0 if unset).
        /// </summary>
        public decimal NettoValue { get; set; }
        public decimal? GrossValue { get; set; }

        /// <summary>
        /// PayerId and ReceiverId are non-nullable, unlike SubaccountPlacingTheOrderId, so of these
        /// three ids only the subaccount one can be absent from a row.
        /// </summary>
        public long PayerId { get; set; }

        public long ReceiverId { get; set; }

        public long? SubaccountPlacingTheOrderId { get; set; }

    }
}
