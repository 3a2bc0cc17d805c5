// Stands in for ServiceStack v3's ServiceStack.Common.Extensions.EnumerableExtensions (only the members the callers use).
using System;
using System.Collections;
using System.Collections.Generic;

namespace ServiceStack.Common.Extensions
{
    public static class EnumerableExtensions
    {
        public static bool IsEmpty<T>(this ICollection<T> collection)
        {
            return collection.Count == 0;
        }

        public static bool IsEmpty<T>(this T[] collection)
        {
            return collection.Length == 0;
        }

        public static object First(this IEnumerable items)
        {
            foreach (var item in items)
            {
                return item;
            }

            return null;
        }

        public static void ForEach<T>(this IEnumerable<T> values, Action<T> action)
        {
            foreach (var value in values)
            {
                action(value);
            }
        }
    }
}
