using System;

namespace EvroTec.Hurt.Model.AtrybutyKlas.Admin
{
    /// <summary>
    /// Słownik wartości pola z obiektów danego typu zapisanych w bazie; wartością jest Id obiektu
    /// </summary>
    public class PobieranieSlownika_ZBazyDanychAttribute : PobieranieSlownika
    {
        public PobieranieSlownika_ZBazyDanychAttribute(Type typ) : base(typ, SlownikTyp.PobieranieDanychPoIds)
        {
        }
    }
}
