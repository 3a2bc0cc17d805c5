/*
 * A ClientApi whose parameterless constructor sets Role to Pracownik. The other constructor hands
 * everything to base(client).
 */
using EvroTec.Hurt.Api.SdkModel.Client;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;

namespace EvroTec.Hurt.Api.SdkModel.Sync.Client
{
    public class PracownikSync : ClientApi
    {
        public PracownikSync() => Role = RoleTypeApi.Pracownik;
        public PracownikSync(ClientApi client) : base(client) { }
    }
}
