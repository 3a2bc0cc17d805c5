using System;

namespace EvroTec.Hurt.Model.AtrybutyKlas.Admin
{
    /// <summary>
    /// Pole, którego wartości wybierane są ze słownika
    /// </summary>
    public class PobieranieSlownika : Attribute
    {
        /// <summary>
        /// Typ, z którego budowany jest słownik (klasa słownika, enum, obiekt bazy)
        /// </summary>
        public Type Typ { get; protected set; }

        public SlownikTyp TypSlownika { get; protected set; }

        /// <summary>
        /// Trasa API zwracająca słownik, gdy słownik nie jest budowany z typu
        /// </summary>
        public string CustomowyLinkPobieraniaDanych { get; protected set; }

        protected PobieranieSlownika(Type typ, SlownikTyp typSlownika)
        {
            this.Typ = typ;
            TypSlownika = typSlownika;
        }

        public PobieranieSlownika(Type typ) : this(typ, SlownikTyp.ZKlasySlownika)
        {
        }

        /// <param name="Typ">nazwa typu klasy słownika z nazwą assembly, np. "Przestrzen.Klasa,Assembly"</param>
        public PobieranieSlownika(string Typ) : this(Type.GetType(Typ), SlownikTyp.ZKlasySlownika)
        {
        }
    }
}
