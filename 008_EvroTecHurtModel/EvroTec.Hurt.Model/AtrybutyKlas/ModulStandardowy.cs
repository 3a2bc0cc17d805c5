using System;

namespace EvroTec.Hurt.Model.AtrybutyKlas
{
    /// <summary>
    /// Moduł standardowy platformy, zakładany automatycznie
    /// </summary>
    public class ModulStandardowy : Attribute
    {
    }
}
