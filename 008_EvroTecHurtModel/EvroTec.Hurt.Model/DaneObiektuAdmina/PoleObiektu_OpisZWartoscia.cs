using System;

namespace EvroTec.Hurt.Model.DaneObiektuAdmina
{
    /// <summary>
    /// Holds only a type; it is null until assigned.
    /// </summary>
    public class PoleObiektu_OpisZWartoscia
    {
        /// <summary>
        /// Typ wartości, którą przechowuje pole.
        /// </summary>
        public Type TypPrzechowywanejWartosci { get; set; }
    }
}
