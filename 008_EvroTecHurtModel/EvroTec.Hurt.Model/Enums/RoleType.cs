/*
 * Seven role types, numbered 0 to 6; default(RoleType) is Klient, not Default.
 */
namespace EvroTec.Hurt.Model.Enums
{
    public enum RoleType
    {
        Klient,
        Pracownik,
        Administrator,
        SuperAdministrator,
        Admin,
        Roler,
        Default
    }
}
