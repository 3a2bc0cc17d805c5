// Stands in for ServiceStack v3's ServiceStack.Text.StringExtensions (ToJsv/FromJsv/ToJson/FromJson/ToCsv lived in ServiceStack.Text then).
// Receivers are typed object so that, where a file also imports namespace ServiceStack, ServiceStack.Text 10.5's
// generic ServiceStack.StringExtensions methods are the better match and no call becomes ambiguous.
using System;

namespace ServiceStack.Text
{
    public static class StringExtensions
    {
        public static string ToJsv(this object obj)
        {
            return obj == null ? null : TypeSerializer.SerializeToString(obj, obj.GetType());
        }

        public static T FromJsv<T>(this object jsv)
        {
            return TypeSerializer.DeserializeFromString<T>(Convert.ToString(jsv));
        }

        public static string ToJson(this object obj)
        {
            return obj == null ? null : JsonSerializer.SerializeToString(obj, obj.GetType());
        }

        public static T FromJson<T>(this object json)
        {
            return JsonSerializer.DeserializeFromString<T>(Convert.ToString(json));
        }

        public static string ToCsv<T>(T obj)
        {
            return CsvSerializer.SerializeToString(obj);
        }
    }
}
