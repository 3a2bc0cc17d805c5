/*
 * Records one online payment for a document. It holds the payer, amount and currency code, the
 * provider and status, the payment token and transaction key, and the time and IP address of the
 * operation.
 */
using System;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Contracts.DTOs.OnlinePayments
{
    public class DocumentOnlinePaymentDto
    {
        public long Id { get; set; }
        public long DocumentId { get; set; }
        public string DocumentName { get; set; }
        public long PayerId { get; set; }
        public DateTime OperationDate { get; set; }
        public string AddressIp { get; set; }
        public decimal Amount { get; set; }
        public StatusPlatnosci Status { get; set; }
        public string PaymentToken { get; set; }
        public long UniquePaymentKeyForTransaction { get; set; }
        public ProviderPlatnosciOnline PaymentProvider { get; set; }
        public string PaymentTitle { get; set; }
        public string PaymentDescription { get; set; }
        /// <summary>
        /// Currency here is a text code, not a currency id.
        /// </summary>
        public string Currency { get; set; }
    }
}
