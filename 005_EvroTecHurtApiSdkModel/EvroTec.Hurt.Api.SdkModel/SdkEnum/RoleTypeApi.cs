/*
 * Two members, Klient 0 and Pracownik 1, numbered by declaration order.
 */
namespace EvroTec.Hurt.Api.SdkModel.SdkEnum
{
    public enum RoleTypeApi
    {
        Klient,
        Pracownik
    }
}
