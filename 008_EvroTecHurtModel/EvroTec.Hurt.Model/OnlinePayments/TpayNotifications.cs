/*
 * Notification of a TPay transaction. It carries an id, tr_id, the date, tr_crc, the amount and
 * the amount paid as decimals, the description and status, and the md5sum and test_mode values.
 */
using System;

namespace EvroTec.Hurt.Model.OnlinePayments
{
    public class TPayNotifications
    {
        public int id { get; set; }

        public string tr_id { get; set; }

        public DateTime tr_date { get; set; }

        public string tr_crc { get; set; }

        public decimal tr_amount { get; set; }

        public decimal tr_paid { get; set; }

        public string tr_desc { get; set; }

        public string tr_status { get; set; }

        public string md5sum { get; set; }

        public string test_mode { get; set; }
    }
}
