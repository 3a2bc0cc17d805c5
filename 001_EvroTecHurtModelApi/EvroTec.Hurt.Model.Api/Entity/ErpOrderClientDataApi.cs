/*
 * Holds a client's Email, Phone and TaxNumber strings and a long Id.
 */
namespace EvroTec.Hurt.Model.Api.Entity
{
    public class ErpOrderClientDataApi
    {
        public string Email { get; set; }
        public long Id { get; set; }
        public string Phone { get; set; }
        public string TaxNumber { get; set; }
    }
}
