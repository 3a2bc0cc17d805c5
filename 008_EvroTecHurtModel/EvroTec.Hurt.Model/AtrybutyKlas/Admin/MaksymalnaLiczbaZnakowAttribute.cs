/*
 * Attribute holding a single character limit for a field value, given through its constructor.
 */
using System;

namespace EvroTec.Hurt.Model.AtrybutyKlas.Admin
{
    /// <summary>
    /// Największa liczba znaków wartości pola
    /// </summary>
    public class MaksymalnaLiczbaZnakowAttribute : Attribute
    {
        public int MaksymalnaLiczbaZnakow { get; set; }

        /// <summary>
        /// The value is stored unchecked; zero or negative limits are accepted.
        /// </summary>
        public MaksymalnaLiczbaZnakowAttribute(int maksymalnaLiczbaZnakow)
        {
            MaksymalnaLiczbaZnakow = maksymalnaLiczbaZnakow;
        }
    }
}
