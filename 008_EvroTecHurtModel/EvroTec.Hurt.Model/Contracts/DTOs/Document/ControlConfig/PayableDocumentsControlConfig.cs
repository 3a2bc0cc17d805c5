/*
 * Adds payment, related-document, document-points and summary-position settings to the base
 * config. Both invoice and order settings inherit them.
 */
using EvroTec.Hurt.Model.Enums.Document;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Document.ControlConfig
{
    public class PayableDocumentsControlConfig : DocumentBaseControlConfig
    {
        public bool PaymentEnabled { get; set; }
        public bool ShowRelatedDocuments { get; set; }
        public bool ShowDocumentPoints { get; set; }
        public DocumentSummaryPosition SummaryPosition { get; set; }
    }
}
