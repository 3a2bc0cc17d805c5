/*
 * Validation checks for numeric fields. Each returns whether the value passes and otherwise
 * produces a Polish message naming the field. Callback forms report the message directly, while
 * list forms capture it and append it only when one was produced. The int forms widen to decimal
 * and reuse the decimal checks.
 */
namespace EvroTec.Hurt.Core.Helper
{


    using System;
    using System.Collections.Generic;

    public class WartoscHelper
    {
        /// <summary>
        /// The value must be strictly positive, so 0 fails. The callback is invoked without a null
        /// check, so it must be non-null whenever the value is 0 or less.
        /// </summary>
        public static bool SprawdzCzyWiekszaOdZera(decimal wartosc, string nazwaPolaDlaUzytkownika, Action<string> akcjaGdyNiepoprawnaWartosc)
        {
            if (wartosc > 0)
            {
                return true;
            }
            akcjaGdyNiepoprawnaWartosc($"Wartość pola {nazwaPolaDlaUzytkownika} musi być większa od 0");
            return false;
        }

        public static bool SprawdzCzyWiekszaOdZera(decimal wartosc, string nazwaPolaDlaUzytkownika, ref List<string> listaBledow)
        {
            string wiadomoscBledu = string.Empty;
            // The lambda stores the message in the local. The local stays empty when the value
            // passes, so nothing is added. listaBledow must be non-null on failure.
            bool wynik = SprawdzCzyWiekszaOdZera(wartosc, nazwaPolaDlaUzytkownika, blad => wiadomoscBledu = blad);
            if (!string.IsNullOrWhiteSpace(wiadomoscBledu))
            {
                listaBledow.Add(wiadomoscBledu);
            }
            return wynik;
        }

        public static bool SprawdzCzyWiekszaOdZera(int wartosc, string nazwaPolaDlaUzytkownika, ref List<string> listaBledow)
        {
            return SprawdzCzyWiekszaOdZera((decimal)wartosc, nazwaPolaDlaUzytkownika, ref listaBledow);
        }

        public static bool SprawdzCzyWiekszaLubRownaZero(decimal wartosc, string nazwaPolaDlaUzytkownika, Action<string> akcjaGdyNiepoprawnaWartosc)
        {
            // Unlike SprawdzCzyWiekszaOdZera, zero passes here. A null callback is tolerated, and
            // false is still returned.
            if (wartosc >= 0)
            {
                return true;
            }
            akcjaGdyNiepoprawnaWartosc?.Invoke($"Wartość pola {nazwaPolaDlaUzytkownika} musi być większa lub równa 0");
            return false;
        }

        public static bool SprawdzCzyWiekszaLubRownaZero(decimal wartosc, string nazwaPolaDlaUzytkownika, ref List<string> listaBledow)
        {
            string wiadomoscBledu = string.Empty;
            bool wynik = SprawdzCzyWiekszaLubRownaZero(wartosc, nazwaPolaDlaUzytkownika, blad => wiadomoscBledu = blad);
            if (!string.IsNullOrWhiteSpace(wiadomoscBledu))
            {
                listaBledow.Add(wiadomoscBledu);
            }
            return wynik;
        }

        public static bool SprawdzPrzedzial(decimal? min, decimal? max, ref List<string> listaBledow, string nazwaMinDlaUzytkownika = "Wartość minimalna", string nazwaMaxDlaUzytkownika = "Wartość maksymalna")
        {
            // A missing bound means an open range, so the check passes.
            if (!min.HasValue || !max.HasValue)
            {
                return true;
            }
            // Equal bounds pass. For example, min 5 with max 3 adds a message built from the two
            // field names and returns false.
            if (max.Value >= min.Value)
            {
                return true;
            }
            listaBledow.Add($"{nazwaMaxDlaUzytkownika} nie może być mniejsza od {nazwaMinDlaUzytkownika}");
            return false;
        }

        public static bool SprawdzPrzedzial(int? min, int? max, ref List<string> listaBledow, string nazwaMinDlaUzytkownika = "Wartość minimalna", string nazwaMaxDlaUzytkownika = "Wartość maksymalna")
        {
            // Casting int? to decimal? keeps null as null, so open ranges behave the same as in
            // the decimal form.
            return SprawdzPrzedzial((decimal?)min, (decimal?)max, ref listaBledow, nazwaMinDlaUzytkownika, nazwaMaxDlaUzytkownika);
        }
    }
}
