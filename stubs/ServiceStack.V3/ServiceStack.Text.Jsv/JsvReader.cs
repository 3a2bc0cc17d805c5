// Stands in for ServiceStack v3's public ServiceStack.Text.Jsv.JsvReader<T> (internal in ServiceStack.Text 10.5); delegates to TypeSerializer.
namespace ServiceStack.Text.Jsv
{
    public static class JsvReader<T>
    {
        public static T Parse(string value)
        {
            if (value == null)
            {
                return default(T);
            }
            return TypeSerializer.DeserializeFromString<T>(value);
        }
    }
}
