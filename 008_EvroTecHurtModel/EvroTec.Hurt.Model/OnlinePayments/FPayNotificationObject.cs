/*
 * Fields of a payment notification: application number, a numeric status, order id, account number
 * and notification id.
 */
namespace EvroTec.Hurt.Model.OnlinePayments
{
    public class FPayNotificationObject
    {
        public string ApplicationNumber { get; set; }

        public int Status { get; set; }

        public string OrderId { get; set; }

        public string AccountNo { get; set; }

        public string IdNotify { get; set; }
    }
}
