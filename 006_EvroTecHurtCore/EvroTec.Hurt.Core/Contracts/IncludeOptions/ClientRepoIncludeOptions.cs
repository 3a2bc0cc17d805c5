/*
 * Holds a single settable Categories flag, false by default, which ClientProviderIncludeOptions
 * inherits.
 */
namespace EvroTec.Hurt.Core.Contracts.IncludeOptions
{
    public class ClientRepoIncludeOptions
    {
        public bool Categories { get; set; }
    }
}
