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
    }
}
