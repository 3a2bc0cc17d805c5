/*
 * Carries one order document as a plain data object: identifiers, client and receiver data,
 * invoice and delivery addresses, decimal totals, status and product lines.
 */
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Api.Entity
{
    public class ErpOrderDocumentApi
    {
        /// <summary>
        /// Nullable, so a document may hold no B2B id, while ERPId is a plain long that defaults to
        /// 0.
        /// </summary>
        public long? B2BId { get; set; }
        public string B2BNumber { get; set; }
        public ErpOrderClientDataApi ClientData { get; set; }
        public string Comments { get; set; }
        public bool Completed { get; set; }
        public DateTime CreatedAt { get; set; }
        public string Currency { get; set; }
        public string CustomNumber { get; set; }
        public ErpOrderDeliveryAddress DeliveryAddress { get; set; }
        public string DeliveryMethodName { get; set; }
        public long ERPId { get; set; }
        public string ERPNumber { get; set; }
        public string ForeignNumber { get; set; }
        public decimal GrossValue { get; set; }
        public ErpOrderInvoiceAddress InvoiceAddress { get; set; }
        public decimal NetValue { get; set; }
        public string PaymentMethodName { get; set; }
        public ErpOrderReceiverDataApi ReceiverData { get; set; }
        /// <summary>
        /// Starts as an empty list, so a new instance never begins with null Products, though a
        /// setter can still assign null.
        /// </summary>
        public List<OrderProductDocumentApi> Products { get; set; } = new List<OrderProductDocumentApi>();
        /// <summary>
        /// Nullable, so a document may carry no status id.
        /// </summary>
        public long? StatusId { get; set; }
        public string StatusName { get; set; }
        public decimal VatValue { get; set; }
    }
}
