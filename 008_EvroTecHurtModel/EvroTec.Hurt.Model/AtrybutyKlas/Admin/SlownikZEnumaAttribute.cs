using System;

namespace EvroTec.Hurt.Model.AtrybutyKlas.Admin
{
    /// <summary>
    /// Słownik wartości pola z wartości enuma
    /// </summary>
    public class SlownikZEnumaAttribute : PobieranieSlownika
    {
        public SlownikZEnumaAttribute(Type typ) : base(typ, SlownikTyp.ZEnuma)
        {
        }
    }
}
