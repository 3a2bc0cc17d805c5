/*
 * Common list parameters, a date range setting and an id, extended by the invoice, offer and order
 * parameter types.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Document.DocumentListParameters
{
    public class DocumentsListParameters
    {
        public string DateRange { get; set; }
        public string DateRanges { get; set; }
        public long Id { get; set; }
    }
}
