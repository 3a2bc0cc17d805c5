using System;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Model.Extensions
{
    public static class ListExtensions
    {
        /// <summary> Skip + Take, które dla pustej kolekcji lub ujemnych wartości zwraca pustą kolekcję zamiast błędu. </summary>
        public static IEnumerable<T> SkipAndTakeSafe<T>(this IEnumerable<T> kolekcja, int offset, int ilosc)
        {
            if (kolekcja == null || ilosc <= 0)
            {
                return Enumerable.Empty<T>();
            }

            return kolekcja.Skip(Math.Max(0, offset)).Take(ilosc);
        }
    }
}
