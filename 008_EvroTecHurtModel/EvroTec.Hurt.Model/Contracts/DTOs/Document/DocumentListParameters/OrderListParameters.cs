/*
 * Order list parameters: the payable settings plus flags for the completed column and for showing
 * only uncompleted orders.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Document.DocumentListParameters
{
    public class OrderListParameters : DocumentsPayableParameters
    {
        public bool ShowCompletedColumn { get; set; }
        public bool ShowOnlyUncompleted { get; set; }
    }
}
