/*
 * Invoice list parameters; adds nothing to DocumentsPayableParameters.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Document.DocumentListParameters
{
    public class InvoiceListParameters : DocumentsPayableParameters
    {
    }
}
