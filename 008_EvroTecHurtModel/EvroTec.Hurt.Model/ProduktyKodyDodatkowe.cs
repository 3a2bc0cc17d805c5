/*
 * Declares an empty class with no properties or methods.
 */
namespace EvroTec.Hurt.Model
{
    public class ProduktyKodyDodatkowe
    {
    }
}
