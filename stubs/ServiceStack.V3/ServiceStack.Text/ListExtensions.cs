// Stands in for ServiceStack v3's ServiceStack.Text.ListExtensions (IsNullOrEmpty lived in ServiceStack.Text then).
// Taken on ICollection<T> rather than v3's List<T>, so that where a file also imports namespace ServiceStack,
// ServiceStack.Text 10.5's ServiceStack.ListExtensions.IsNullOrEmpty(List<T>) is the better match and no call becomes ambiguous.
using System.Collections.Generic;

namespace ServiceStack.Text
{
    public static class ListExtensions
    {
        public static bool IsNullOrEmpty<T>(this ICollection<T> list)
        {
            return list == null || list.Count == 0;
        }
    }
}
