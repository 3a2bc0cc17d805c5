// Stands in for ServiceStack v3's ServiceStack.Common.EnumerableExtensions (only IsEmpty, which the callers use).
using System.Collections.Generic;

namespace ServiceStack.Common
{
    public static class EnumerableExtensions
    {
        public static bool IsEmpty<T>(this ICollection<T> collection)
        {
            return collection.Count == 0;
        }
    }
}
