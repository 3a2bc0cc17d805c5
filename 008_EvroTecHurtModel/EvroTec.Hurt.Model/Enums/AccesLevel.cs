/*
 * Three access levels, numbered 0 to 2 in declaration order.
 */
namespace EvroTec.Hurt.Model.Enums
{
    public enum AccesLevel
    {
        Zalogowani,
        Niezalogowani,
        Registered
    }
}
