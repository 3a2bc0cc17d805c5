/*
 * Invoice settings add nothing to the payable-document settings they inherit.
 */
using EvroTec.Hurt.Model.Enums.Document;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Document.ControlConfig
{
    public class InvoiceControlConfig : PayableDocumentsControlConfig
    {
    }
}
