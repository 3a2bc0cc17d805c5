/*
 * Address types; Zamiennik is 0 and therefore the default value.
 */
namespace EvroTec.Hurt.Model.Enums
{
    public enum TypAdresu
    {
        Zamiennik,
        Jednorazowy
    }
}
