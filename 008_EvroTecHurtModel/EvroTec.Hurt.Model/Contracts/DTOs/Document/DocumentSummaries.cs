/*
 * Document summaries keyed by currency, with unpaid and expired counts totalled across all
 * currencies.
 */
using EvroTec.Hurt.Model.Extensions;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Document
{
    public class DocumentSummaries
    {
        public DocumentSummaries(Dictionary<string, DocumentSummary> currencyVsDocumentSummary)
        {
            CurrencyVsDocumentSummary = currencyVsDocumentSummary;
        }

        public Dictionary<string, DocumentSummary> CurrencyVsDocumentSummary { get; set; }
        public bool IsNullOrEmpty => CurrencyVsDocumentSummary.IsNullOrEmpty();
        /// <summary>
        /// Sums across currencies, so PLN with 3 unpaid and EUR with 2 unpaid gives 5.
        /// Enumerable.Sum throws ArgumentNullException when the dictionary is null.
        /// </summary>
        public int UnpaidQuantity => CurrencyVsDocumentSummary.Sum(x => x.Value.UnpaidQuantity);
        public int ExpiredQuantity => CurrencyVsDocumentSummary.Sum(x => x.Value.ExpiredQuantity);
    }
}
