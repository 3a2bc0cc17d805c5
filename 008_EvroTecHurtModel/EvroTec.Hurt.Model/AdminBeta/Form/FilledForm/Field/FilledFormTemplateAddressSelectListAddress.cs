/*
 * Carries one address offered in a filled form's address select list: an id, a name, postal and
 * contact strings, and a OneTimeAddress flag.
 */
namespace EvroTec.Hurt.Model.AdminBeta.Form.FilledForm.Field
{
    public class FilledFormTemplateAddressSelectListAddress
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Street { get; set; }
        public string HouseNumber { get; set; }
        public string ApartmentNumber { get; set; }
        public string PostalCode { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public bool OneTimeAddress { get; set; }
    }
}
