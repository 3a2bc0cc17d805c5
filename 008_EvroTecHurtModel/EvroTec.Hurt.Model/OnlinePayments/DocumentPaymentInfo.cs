/*
 * Amount to pay and creation date of one document. The parameterless constructor leaves them at
 * zero and DateTime.MinValue.
 */
using System;

namespace EvroTec.Hurt.Model.OnlinePayments
{
    public class DocumentPaymentInfo
    {
        public DocumentPaymentInfo()
        {
        }

        public DocumentPaymentInfo(decimal valueToPay, DateTime creationDate)
        {
            ValueToPay = valueToPay;
            CreationDate = creationDate;
        }

        public decimal ValueToPay { get; set; }

        public DateTime CreationDate { get; set; }
    }
}
