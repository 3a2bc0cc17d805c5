/*
 * Builds platform owner information for a language; languageId defaults to 0 when omitted.
 */
using EvroTec.Hurt.Model;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IApplicationOwnerProvider
    {
        WlascicielPlatformy GenerateOwnerInfo(int languageId = 0);
    }
}
