/*
 * Extends the AddressApi base with string Id, Country and Region properties.
 */
namespace EvroTec.Hurt.Model.Api.Entity
{
    public class ApiAddressGet: AddressApi
    {
        public string Id { get; set; }
        public string Country { get; set; }
        public string Region { get; set; }
    }
}
