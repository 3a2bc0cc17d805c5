/*
 * Card payment notification from TPay: test mode and sale authorization as strings, a long order
 * id, currency, decimal amount, date, status and the sign value.
 */
using System;

namespace EvroTec.Hurt.Model.OnlinePayments
{
    public class TPayCreditCardsNotifications
    {
        public string test_mode { get; set; }

        public string sale_auth { get; set; }

        public long order_id { get; set; }

        public string currency { get; set; }

        public decimal amount { get; set; }

        public DateTime date { get; set; }

        public string status { get; set; }

        public string sign { get; set; }
    }
}
