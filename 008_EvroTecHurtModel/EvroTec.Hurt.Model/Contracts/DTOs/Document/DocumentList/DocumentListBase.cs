/*
 * Shared page model for document lists: rows, paging, active filters, summary and two display
 * flags. InvoiceList, OfferList and OrderList each add a type-specific ControlConfig.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Document.DocumentListParameters;
using EvroTec.Hurt.Model.Contracts.DTOs.Document.Summary;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Document.DocumentList
{
    public class DocumentListBase
    {
        public DocumentListElementDto[] Documents { get; set; }
        public DocumentListPageModel PageModel { get; set; }
        public DocumentListBaseFilterModel Filters { get; set; }
        public DocumentSummaryLiquidModel Summary { get; set; }
        public bool PermanentlyHidePrices { get; set; }
        public bool IsOtherReciever { get; set; }
    }
}
