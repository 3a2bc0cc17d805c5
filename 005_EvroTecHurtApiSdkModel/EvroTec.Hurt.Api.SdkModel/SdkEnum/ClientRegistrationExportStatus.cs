/*
 * Enum with no members; only the default value 0 exists.
 */
namespace EvroTec.Hurt.Api.SdkModel.SdkEnum
{
    public enum ClientRegistrationExportStatus
    {
    }
}
