/*
 * Extends ClientRepoIncludeOptions, so it carries Categories plus its own Photo flag, both false
 * by default.
 */
namespace EvroTec.Hurt.Core.Contracts.IncludeOptions
{
    public class ClientProviderIncludeOptions: ClientRepoIncludeOptions
    {
        public bool Photo { get; set; }
    }
}
