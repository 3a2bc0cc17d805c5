// Stands in for ServiceStack v3's public ServiceStack.Text.Jsv.JsvSerializer<T> (internal in ServiceStack.Text 10.5); delegates to TypeSerializer.
namespace ServiceStack.Text.Jsv
{
    public class JsvSerializer<T>
    {
        public T DeserializeFromString(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return default(T);
            }
            return TypeSerializer.DeserializeFromString<T>(value);
        }

        public string SerializeToString(T value)
        {
            return TypeSerializer.SerializeToString(value);
        }
    }
}
