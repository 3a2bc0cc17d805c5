using System;

namespace EvroTec.Hurt.Model.AtrybutyKlas
{
    /// <summary>
    /// Ustawienie, które musi mieć wartość
    /// </summary>
    public class UstawienieJestWymaganeAttribute : Attribute
    {
    }
}
