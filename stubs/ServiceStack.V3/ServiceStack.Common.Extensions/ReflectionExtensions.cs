// Stands in for ServiceStack v3's ServiceStack.Common.Extensions.ReflectionExtensions (only IsNullableType, which the callers use).
using System;

namespace ServiceStack.Common.Extensions
{
    public static class ReflectionExtensions
    {
        public static bool IsNullableType(this Type type)
        {
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>);
        }
    }
}
