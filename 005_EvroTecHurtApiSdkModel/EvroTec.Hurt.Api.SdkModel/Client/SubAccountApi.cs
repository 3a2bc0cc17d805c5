/*
 * Type with no members, so it carries no data.
 */
namespace EvroTec.Hurt.Api.SdkModel.Client
{
    public class SubAccountApi
    {
    }
}
