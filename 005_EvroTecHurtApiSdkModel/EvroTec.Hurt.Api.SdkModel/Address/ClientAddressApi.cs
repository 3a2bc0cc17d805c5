/*
 * Links one client id to one address id and holds no logic.
 */
namespace EvroTec.Hurt.Api.SdkModel.Address
{
    public class ClientAddressApi 
    {
        public long ClientId { get; set; }

        public long AddressId { get; set; }
    }
}
