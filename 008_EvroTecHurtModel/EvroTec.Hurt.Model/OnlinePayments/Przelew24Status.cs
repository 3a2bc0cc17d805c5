namespace EvroTec.Hurt.Model.OnlinePayments
{
    /// <summary>
    /// p24_amount is an int in grosze: 123.45 arrives as 12345, so divide by 100 for the decimal
    /// value.
    /// </summary>
    public class Przelew24Status
    {
        /// <summary>
        /// ID sprzedawcy nadane przez Przelewy24
        /// </summary>
        public int p24_merchant_id { get; set; }

        /// <summary>
        /// ID Sklepu nadane przez Przelewy24
        /// </summary>       
        public int p24_pos_id { get; set; }

        /// <summary>
        /// Identyfikator transakcji nadany przez Sklep
        /// </summary>
        public string p24_session_id { get; set; }

        /// <summary>
        /// Kwota transakcji wyrażona w groszach
        /// </summary>
        public int p24_amount { get; set; }

        /// <summary>
        /// Trzyliterowy symbol kwoty transakcji zgodny ze specyfikacją ISO Kody walut stosowanych w płatnościach przez Internet z wyłączeniem wartości zawierających cyfry
        /// </summary>
        public string p24_currency { get; set; }

        /// <summary>
        /// Identyfikator transakcji nadany przez system Przelewy24
        /// </summary>
        public long p24_order_id { get; set; }

        /// <summary>
        /// Identyfikator kanału, który klient wybrał do płatności
        /// </summary>
        public int p24_method { get; set; }

        /// <summary>
        /// Tytuł płatności, który otrzymała transakcja
        /// </summary>
        public string p24_statement { get; set; }

        /// <summary>
        /// The signature is kept as received; this class neither computes nor checks it.
        /// </summary>
        public string p24_sign { get; set; }
    }
}
