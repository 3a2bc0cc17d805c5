/*
 * Declares an int enum with no named values; its default 0 prints "0".
 */
namespace EvroTec.Hurt.Model.Enums
{
    public enum TypyUstawieniaSkrzynek
    {
    }
}
