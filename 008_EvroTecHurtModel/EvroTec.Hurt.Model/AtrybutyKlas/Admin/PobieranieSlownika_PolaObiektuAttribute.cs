using System;

namespace EvroTec.Hurt.Model.AtrybutyKlas.Admin
{
    /// <summary>
    /// Słownik wartości pola z nazw propertisów danego typu
    /// </summary>
    public class PobieranieSlownika_PolaObiektuAttribute : PobieranieSlownika
    {
        public PobieranieSlownika_PolaObiektuAttribute(Type typ) : base(typ, SlownikTyp.PolaObiektu)
        {
        }
    }
}
