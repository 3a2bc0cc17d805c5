/*
 * Declares a class with no members, so instances carry no data.
 */
namespace EvroTec.Hurt.Model
{
    public class KlientAdres
    {
    }
}
