using System;

namespace EvroTec.Hurt.Model.AtrybutyKlas.Admin
{
    /// <summary>
    /// Pole serializowane, mimo że nie jest zapisywane w bazie
    /// </summary>
    public class ForceSerializeAttribute : Attribute
    {
    }
}
