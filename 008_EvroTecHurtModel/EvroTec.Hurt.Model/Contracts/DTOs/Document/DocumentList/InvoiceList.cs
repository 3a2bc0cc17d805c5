/*
 * Invoice list page model that adds an InvoiceControlConfig to the shared list data.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Document.ControlConfig;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Document.DocumentList
{
    public class InvoiceList : DocumentListBase
    {
        public InvoiceControlConfig ControlConfig { get; set; }
    }
}
