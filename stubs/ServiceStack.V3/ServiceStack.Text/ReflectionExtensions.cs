// Stands in for ServiceStack v3's ServiceStack.Text.ReflectionExtensions (only GetDefaultValue, which the callers use).
using System;

namespace ServiceStack.Text
{
    public static class ReflectionExtensions
    {
        public static object GetDefaultValue(this Type type)
        {
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }
    }
}
