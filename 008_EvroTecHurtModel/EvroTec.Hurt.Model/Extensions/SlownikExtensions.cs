using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Model.Extensions
{
    public static class SlownikExtensions
    {
        /// <summary> Nowy słownik z wpisami, których klucza nie ma w podanym zbiorze kluczy. </summary>
        public static Dictionary<TKlucz, TWartosc> WhereKeyNotIsInDoSlownika<TKlucz, TWartosc>(this IDictionary<TKlucz, TWartosc> slownik, ICollection<TKlucz> kluczePominiete)
        {
            return slownik.Where(x => !kluczePominiete.Contains(x.Key)).ToDictionary(x => x.Key, x => x.Value);
        }

        /// <summary> Wartości słownika dla podanych kluczy (klucze, których nie ma w słowniku, są pomijane). </summary>
        public static IList<TWartosc> WhereKeyIsIn<TKlucz, TWartosc>(this IDictionary<TKlucz, TWartosc> slownik, IEnumerable<TKlucz> klucze)
        {
            var wynik = new List<TWartosc>();
            foreach (var klucz in klucze.Distinct())
            {
                if (slownik.TryGetValue(klucz, out var wartosc))
                {
                    wynik.Add(wartosc);
                }
            }
            return wynik;
        }
    }
}
