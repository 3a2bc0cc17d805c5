/*
 * Five file-encoding choices, numbered 0 to 4 in declaration order.
 */
namespace EvroTec.Hurt.Model.Enums
{
    public enum KodowaniePlikow
    {
        UTF_BOM,
        UTF_No_BOM,
        ANSI,
        UTF8,
        UTF16
    }
}
