/*
 * Offer list page model that adds an OfferControlConfig to the shared list data.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Document.ControlConfig;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Document.DocumentList
{
    public class OfferList : DocumentListBase
    {
        public OfferControlConfig ControlConfig { get; set; }
    }
}
