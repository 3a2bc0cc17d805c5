/*
 * Pairs an Adres with the id of its client, which may be null.
 */
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Model.Api
{
    public class ApiAddressClient
    {
        public Adres Address { get; set; }
        public long? ClientId { get; set; }
    }
}
