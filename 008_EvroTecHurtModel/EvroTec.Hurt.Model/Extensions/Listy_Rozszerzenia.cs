/*
 * Collection helpers shared across the model. They produce JSON and comma-joined text dumps, check
 * for emptiness and overlap, build a quoted SQL IN list and deduplicate into sets or arrays. They
 * also add messages only when their text is new and page through collections in memory. Each
 * method states below how it treats null input; the ones that don't check enumerate the source
 * directly.
 */
using Newtonsoft.Json;
using EvroTec.Hurt.Model.Web;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace EvroTec.Hurt.Model.Extensions
{
    public static class IEnumerableExtensions
    {
        /// <summary>
        /// Metoda rozszerzająca służąca do zwracania zawartości kolekcji w JSON
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data">kolekcja</param>
        /// <param name="ilePierwszychObiektowPokazac">liczba obiektów do wypisania -
        /// jeżeli nie uzupełniona to zwraca wszystkie wpisy</param>
        /// <returns>JSON w stringu</returns>
        public static string ToJSON<T>(this IEnumerable<T> data, int ilePierwszychObiektowPokazac = 20)
        {
            // A value of 0 means no limit, and any other value goes to Take, so by default only
            // the first 20 items are serialised. A negative count makes Take yield nothing.
            if (ilePierwszychObiektowPokazac == 0)
                return JsonConvert.SerializeObject(data);
            else
                return JsonConvert.SerializeObject(data.Take(ilePierwszychObiektowPokazac));
        }

        public static string ToJSON<T>(this T obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static string ToCSV<T>(this IEnumerable<T> data, int ilePierwszychObiektowPokazac = 20)
        {
            // Null or empty input returns null, not an empty string.
            if (data == null || !data.Any())
            {
                return null;
            }

            if (ilePierwszychObiektowPokazac == 0)
                return String.Join(", ", data);
            else
            {
                // Count() enumerates the source again, possibly twice. The prefix says how many
                // items of the total were shown: 25 items with a limit of 20 give " [20 pierwszych
                // z 25 ] " followed by the first 20 joined.
                if (data.Count() <= ilePierwszychObiektowPokazac)
                {
                    return String.Join(", ", data);
                }
                return $" [{ilePierwszychObiektowPokazac} pierwszych z {data.Count()} ] " + String.Join(", ", data.Take(ilePierwszychObiektowPokazac));
            }
        }

        public static bool HasAnyCollectionWithValue<T>(this IEnumerable<T> data) where T : IEnumerable
        {

            // Returns true at the first element that yields at least one item, without enumerating
            // the rest. Null elements fail the as-cast and are skipped.
            foreach (T o in data)
            {
                IEnumerable items = o as IEnumerable;
                if (items != null)
                {
                    IEnumerator enumerator = items.GetEnumerator();
                    if (enumerator.MoveNext())
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public static bool IsNullOrEmpty<T>(this IEnumerable<T> data)
        {
            return data == null || !data.Any();
        }

        public static string GenerateINConditionBody<T>(this IEnumerable<T> data)
        {
            // The guard runs before joining because an empty IN () list is not valid SQL. Each
            // value is converted with ToString, and its single quotes are doubled: [1, a'b] gives
            // '1','a''b'. A null element becomes an empty pair of quotes.
            data.ExceptionIfPredicate(x => x.IsNullOrEmpty(), new ArgumentException("Nie można budować ciała warunku in z pustej kolekcji"));
            return "'" + String.Join("','", data.Select(x => x?.ToString()?.Replace("'", "''"))) + "'";
        }

        public static HashSet<T> ToEvrotecHashSet<T>(this IEnumerable<T> data)
        {
            if (data != null)
            {
                return new HashSet<T>(data);
            }
            else
            {
                return new HashSet<T>();
            }
        }

        public static TT[] ToEvrotecUniqueArray<T, TT>(this IEnumerable<T> data, Func<T, TT> predicate = null)
        {
            // Without a selector, each item is converted with Convert.ChangeType, which throws for
            // values that cannot convert to TT. Distinct then drops repeated results.
            predicate ??= x => (TT)Convert.ChangeType(x, typeof(TT));
            return data.Select(predicate).Distinct().ToArray();
        }

        public static T[] ToEvrotecUniqueArray<T>(this IEnumerable<T> data)
        {
            return data.ToEvrotecUniqueArray(x => x);
        }

        public static bool IsCommonPart<T>(this IEnumerable<T> firstCollection, IEnumerable<T> secondCollection)
        {
            // A null on either side counts as no overlap instead of throwing.
            return firstCollection != null && secondCollection != null && firstCollection.Intersect(secondCollection).Any();
        }

        public static void AddIfUniqueMessage(this List<Komunikat> messages, Komunikat message)
        {
            // Uniqueness depends only on the exact, case-sensitive message text; other fields of
            // Komunikat are ignored.
            if (!messages.Any(x => x.Wiadomosc.Equals(message.Wiadomosc)))
            {
                messages.Add(message);
            }
        }

        /// <summary>
        /// Paginowanie lekkiej kolekcji
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="items"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <returns></returns>
        public static IEnumerable<T> Paginate<T>(this IEnumerable<T> items, int pageSize, int currentPage) => items.Skip((currentPage - 1) * pageSize).Take(pageSize);
    }
}
