/*
 * Bundles invoice documents with the invoice filter and the invoice control configuration, plus
 * the PermanentlyHidePrices and IsOtherReciever flags used when showing the list.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Document.ControlConfig;
using EvroTec.Hurt.Model.Contracts.DTOs.Document.DocumentListParameters;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Document
{
    public class InvoiceList
    {
        public DocumentDto[] Documents { get; set; }
        public InvoiceListFilterModel Filter { get; set; }
        public InvoiceControlConfig ControlConfig { get; set; }
        public bool PermanentlyHidePrices { get; set; }
        public bool IsOtherReciever { get; set; }
    }
}
