/*
 * Caches values in two thread-safe dictionaries keyed by string. Each entry is wrapped in Lazy, so
 * racing threads share a single factory run per stored entry. The ordinary store can be cleared by
 * key prefix. The immortal store loses an entry only when its factory or cast fails.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;

namespace EvroTec.Hurt.Core.BLL
{
    /// <summary>
    /// Pamięć podręczna w pamięci procesu (ICacheBll).
    /// </summary>
    public class CacheBll : ICacheBll
    {
        private readonly ConcurrentDictionary<string, Lazy<object>> obiekty = new ConcurrentDictionary<string, Lazy<object>>();
        private readonly ConcurrentDictionary<string, Lazy<object>> obiektyNiesmiertelne = new ConcurrentDictionary<string, Lazy<object>>();

        public T PobierzObiekt<T>(Func<T> fabryka, string klucz)
        {
            return Pobierz(obiekty, fabryka, klucz);
        }

        public T GetOrAddImmortal<T>(Func<T> fabryka, string klucz)
        {
            return Pobierz(obiektyNiesmiertelne, fabryka, klucz);
        }

        public void UsunGdzieKluczRozpoczynaSieOd(string poczatekKlucza)
        {
            // ToList takes a snapshot of the matching keys before removal. Ordinal comparison
            // makes the prefix case-sensitive.
            foreach (var klucz in obiekty.Keys.Where(x => x.StartsWith(poczatekKlucza, StringComparison.Ordinal)).ToList())
            {
                obiekty.TryRemove(klucz, out _);
            }
        }

        public string GetCacheKey<T>(params object[] parametry)
        {
            // Parameters after the first null are dropped. Example: GetCacheKey<X>(1, null, 2)
            // gives X's full name followed by "_1".
            var kolejne = (parametry ?? new object[0]).TakeWhile(x => x != null);
            return string.Concat(new[] { typeof(T).FullName }.Concat(kolejne.Select(x => "_" + x)));
        }

        /// <summary> Fabryka działa raz na klucz; gdy rzuci wyjątek, nic nie zostaje zapamiętane. </summary>
        private static T Pobierz<T>(ConcurrentDictionary<string, Lazy<object>> magazyn, Func<T> fabryka, string klucz)
        {
            var wpis = magazyn.GetOrAdd(klucz, _ => new Lazy<object>(() => fabryka()));
            try
            {
                return (T)wpis.Value;
            }
            catch
            {
                // A faulted Lazy would rethrow on every later read, so the entry is evicted and
                // the next call runs the factory again. The cast is inside the try, so a type
                // mismatch between callers sharing a key also evicts the entry.
                magazyn.TryRemove(klucz, out _);
                throw;
            }
        }
    }
}
