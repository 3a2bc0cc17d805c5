/*
 * URL object kinds; Content implicitly follows ProductCategory and takes the value 3.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
    public enum TypeOfUrlObject
    {
        NotRecognized = 0,
        Product = 1,
        ProductCategory = 2,
        Content
    }
}
