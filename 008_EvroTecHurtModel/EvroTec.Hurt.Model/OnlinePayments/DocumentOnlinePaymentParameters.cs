/*
 * Carries what is needed to start one online payment covering several documents. It holds the
 * total gross amount and currency, the per-document amounts keyed by document number, the document
 * kind, a return URL and a group id.
 */
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.TypeConverter;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.OnlinePayments
{
    public class DocumentOnlinePaymentParameters
    {
        public decimal TotalGrossValueToPay { get; set; }

        public string Currency { get; set; }

        /// <summary>
        /// Kluczem jest numer dokumentu
        /// </summary>
        public Dictionary<string, DocumentPaymentInfo> DocumentsToPay { get; set; }

        /// <summary>
        /// Kluczem jest numer dokumentu
        /// </summary>
        public Dictionary<string, WartoscLiczbowa> DocumentsToPayWithCurrency { get; set; }

        public RodzajDokumentu DocumentsType { get; set; }

        public string ReturnUrl { get; set; }

        public int GroupId { get; set; }
    }
}
