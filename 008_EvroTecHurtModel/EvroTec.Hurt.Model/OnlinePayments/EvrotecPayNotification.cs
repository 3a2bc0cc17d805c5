/*
 * Holds the content of a payment notification as a single string.
 */
namespace EvroTec.Hurt.Model.OnlinePayments
{
    public class EvrotecPayNotification
    {
        public string Content { get; set; }
    }
}
