/*
 * A numeric code and a description, both filled by the constructor, exposed under lowercase
 * property names.
 */
namespace EvroTec.Hurt.Model.OnlinePayments
{
    public class FPayNotificationResult
    {
        public FPayNotificationResult(int symbol, string desc)
        {
            this.code = symbol;
            this.description = desc;
        }

        public int code { get; set; }

        public string description { get; set; }
    }
}
