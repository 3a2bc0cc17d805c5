/*
 * Holds a receiver's Email and Phone strings and a long Id.
 */
namespace EvroTec.Hurt.Model.Api.Entity
{
    public class ErpOrderReceiverDataApi
    {
        public string Email { get; set; }
        public long Id { get; set; }
        public string Phone { get; set; }
    }
}
