/*
 * Four notification kinds, implicitly numbered 0 to 3 in order.
 */
namespace EvroTec.Hurt.Model.Enums
{
    public enum TypyPowiadomienia
    {
        Klient,
        Opiekun,
        DrugiOpiekunAdministracyjny,
        Przedstawiciel
    }
}
