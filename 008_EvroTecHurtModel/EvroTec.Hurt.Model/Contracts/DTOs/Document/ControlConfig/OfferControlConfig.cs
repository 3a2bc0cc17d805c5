/*
 * Offer settings: the base document settings plus a reorder button flag.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Document.ControlConfig
{
    public class OfferControlConfig : DocumentBaseControlConfig
    {
        public bool ShowReorderButton { get; set; }
    }
}
