/*
 * Type with no members, so it carries no data.
 */
namespace EvroTec.Hurt.Api.SdkModel.Address
{
    public class ReplaceAddressApi
    {
    }
}
