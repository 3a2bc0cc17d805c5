/*
 * Adds payment settings to the list parameters: whether payment is enabled and a maximum payment
 * quantity.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Document.DocumentListParameters
{
    public class DocumentsPayableParameters : DocumentsListParameters
    {
        public bool PaymentEnabled { get; set; }
        public int MaxPaymentQuantity { get; set; }
    }
}
