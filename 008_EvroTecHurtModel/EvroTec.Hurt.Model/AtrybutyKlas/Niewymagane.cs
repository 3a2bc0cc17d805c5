using System;

namespace EvroTec.Hurt.Model.AtrybutyKlas
{
    /// <summary>
    /// Pole edytowalne w adminie, którego nie trzeba uzupełniać
    /// </summary>
    public class Niewymagane : Attribute
    {
    }
}
