/*
 * Order settings extend the payable-document settings with flags for a completed column and for
 * showing only uncompleted orders.
 */
using EvroTec.Hurt.Model.Enums.Document;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Document.ControlConfig
{
    public class OrderControlConfig : PayableDocumentsControlConfig
    {
        public bool ShowCompletedColumn { get; set; }
        public bool ShowOnlyUncompleted { get; set; }
    }
}
