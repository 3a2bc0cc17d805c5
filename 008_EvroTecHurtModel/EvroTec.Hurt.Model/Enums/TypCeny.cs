/*
 * Price types; default(TypCeny) is NetCena, valued 0.
 */
namespace EvroTec.Hurt.Model.Enums
{
    public enum TypCeny
    {
        NetCena,
        GrossCena
    }
}
