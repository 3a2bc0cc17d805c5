/*
 * Response to creating a TPay transaction. The result and err fields describe the outcome, and the
 * remaining fields give the title, amount, account number, online flag, URL and description.
 */
namespace EvroTec.Hurt.Model.OnlinePayments
{
    public class TPayCreateResult
    {
        public int result { get; set; }
        public string err { get; set; }
        //if Result = 1 there are some extra content:
        public string title { get; set; }
        public double amount { get; set; }
        public string account_number { get; set; }
        public int online { get; set; }
        public string url { get; set; }
        public string desc { get; set; }

    }
}
