/*
 * Groups order documents with the order filter, whose onlyUncompleted flag narrows the list, the
 * order control configuration and the PermanentlyHidePrices and IsOtherReciever flags.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Document.ControlConfig;
using EvroTec.Hurt.Model.Contracts.DTOs.Document.DocumentListParameters;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Document
{
    public class OrderList
    {
        public DocumentDto[] Documents { get; set; }
        public OrderListFilterModel Filter { get; set; }
        public OrderControlConfig ControlConfig { get; set; }
        public bool PermanentlyHidePrices { get; set; }
        public bool IsOtherReciever { get; set; }
    }
}
