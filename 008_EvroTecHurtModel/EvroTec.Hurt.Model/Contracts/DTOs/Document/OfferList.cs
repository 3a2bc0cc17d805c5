/*
 * Holds offer documents together with the offer filter, the offer control configuration and the
 * PermanentlyHidePrices and IsOtherReciever flags, mirroring the invoice and order lists.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Document.ControlConfig;
using EvroTec.Hurt.Model.Contracts.DTOs.Document.DocumentListParameters;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Document
{
    public class OfferList
    {
        public DocumentDto[] Documents { get; set; }
        public OfferListFilterModel Filter { get; set; }
        public OfferControlConfig ControlConfig { get; set; }
        public bool PermanentlyHidePrices { get; set; }
        public bool IsOtherReciever { get; set; }
    }
}
