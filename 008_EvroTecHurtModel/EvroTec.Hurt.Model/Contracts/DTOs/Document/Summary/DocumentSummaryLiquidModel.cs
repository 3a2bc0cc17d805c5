/*
 * Document list summary exposed to Liquid templates through ILiquidModel. Counts are integers and
 * totals are strings, so any number formatting happens before the totals are set.
 * IsInvoicePaymentMode is nullable.
 */
using EvroTec.Hurt.Liquid.Interfaces;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Document.Summary
{
    public class DocumentSummaryLiquidModel : ILiquidModel
    {
        public int AllDocumentsTotalCount { get; set; }
        public int UnpaidDocumentsTotalCount { get; set; }
        public int UnpaidExpiredDocumentsTotalCount { get; set; }
        public int UnrealizedDocumentsTotalCount { get; set; }
        public string AllDocumentTotalNettoValue { get; set; }
        public string AllDocumentTotalGrossValue { get; set; }
        public string UnpaidDocumentTotalValue { get; set; }
        public string UnpaidExpiredDocumentTotalValue { get; set; }
        public string UnrealizedDocumentTotalValue { get; set; }
        public bool? IsInvoicePaymentMode { get; set; }
    }
}
