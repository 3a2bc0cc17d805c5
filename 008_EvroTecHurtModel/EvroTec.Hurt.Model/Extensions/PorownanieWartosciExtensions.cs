/*
 * Turns a Wartosc condition into a decimal comparison with the tested value on the left, so
 * Wieksza with 5 and 3 evaluates 5 > 3 and returns true.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Extensions
{
    public static class PorownanieWartosciExtensions
    {
        /// <summary> Czy wartość spełnia warunek względem wartości porównywanej (np. Wieksza: wartosc > porownywana). </summary>
        public static bool PorownajWartosc(this decimal wartosc, decimal porownywana, Wartosc warunek)
        {
            switch (warunek)
            {
                case Wartosc.Wieksza:
                    return wartosc > porownywana;
                case Wartosc.WiekszaLubRowna:
                    return wartosc >= porownywana;
                case Wartosc.Mniejsza:
                    return wartosc < porownywana;
                case Wartosc.MniejszaLubRowna:
                    return wartosc <= porownywana;
                // Rowna lands here, and so does any integer cast to Wartosc outside the declared
                // members; both test plain equality.
                default:
                    return wartosc == porownywana;
            }
        }
    }
}
