using System;

namespace EvroTec.Hurt.Model.AtrybutyKlas.Admin
{
    /// <summary>
    /// Wyrażenie DotLiquid, którym formatowana jest wartość pola; {0} zastępuje wartość, np. "{0} | Datefilter"
    /// </summary>
    public class DotLiquidFilterAttribute : Attribute
    {
        public string Filtr { get; set; }

        public DotLiquidFilterAttribute(string filtr)
        {
            Filtr = filtr;
        }
    }
}
