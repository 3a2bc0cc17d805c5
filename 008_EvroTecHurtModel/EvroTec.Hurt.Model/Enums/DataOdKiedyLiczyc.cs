/*
 * Declares an int enum with no named values; any int can be cast.
 */
namespace EvroTec.Hurt.Model.Enums
{
    public enum DataOdKiedyLiczyc
    {
    }
}
