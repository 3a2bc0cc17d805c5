/*
 * Client registration reference that carries only a long Id.
 */
namespace EvroTec.Hurt.Api.SdkModel.Client
{
    public class ClientRegistrationApi
    {
        public long Id { get; set; }
    }
}
