/*
 * Order list page model that adds an OrderControlConfig to the shared list data.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Document.ControlConfig;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Document.DocumentList
{
    public class OrderList : DocumentListBase
    {
        public OrderControlConfig ControlConfig { get; set; }
    }
}
