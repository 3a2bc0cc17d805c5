/*
 * Result of a Przelewy24 call: an error number, its message and a token.
 */
namespace EvroTec.Hurt.Model.OnlinePayments
{
    public class Przelewy24Result
    {
        public int error { get; set; }

        public string ErrorMessage { get; set; }

        public string token { get; set; }
    }
}
