/*
 * Plain address fields for a registration mail, all strings, house and apartment numbers included,
 * so values such as "12A" fit.
 */
namespace EvroTec.Hurt.Model.Web.MailModels.ClientRegistration
{
    public class ClientRegistrationAddressMailModel
    {
        public string Street { get; set; }
        public string HouseNumber { get; set; }
        public string ApartmentNumber { get; set; }
        public string PostalCode { get; set; }
        public string City { get; set; }
        public string CountryName { get; set; }
    }
}
