/*
 * File kinds, numbered 0 to 3 in declaration order.
 */
namespace EvroTec.Hurt.Model.Enums
{
    public enum RodzajPliku
    {
        PUBLICZNE,
        ZALACZNIK_ETYKIETA,
        Mrt,
        SzablonMRT
    }
}
