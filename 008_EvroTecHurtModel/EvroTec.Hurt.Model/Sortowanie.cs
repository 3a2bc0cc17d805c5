/*
 * Declares an empty class; its instances hold no fields or properties.
 */
namespace EvroTec.Hurt.Model
{
    public class Sortowanie
    {
    }
}
