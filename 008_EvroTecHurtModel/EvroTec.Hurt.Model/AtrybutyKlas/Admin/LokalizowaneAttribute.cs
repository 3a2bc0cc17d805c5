using System;

namespace EvroTec.Hurt.Model.AtrybutyKlas.Admin
{
    /// <summary>
    /// Pole, którego wartość jest tłumaczona na języki
    /// </summary>
    public class LokalizowaneAttribute : Attribute
    {
    }
}
