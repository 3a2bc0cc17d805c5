/*
 * Newtonsoft settings shared by the executor and RestManager: enums are written and read as their
 * names, so renaming an enum member changes its JSON value.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace EvroTec.Hurt.Api.EvrotecApiHelper
{
    /// <summary>
    /// JSON wymieniany z api: enumy jako nazwy, reszta domyslnie (Newtonsoft)
    /// </summary>
    public static class JsonHelper
    {
        /// <summary>
        /// One static instance; changing it affects every caller.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            Converters = { new StringEnumConverter() }
        };

        public static string Serialize(object value)
        {
            return JsonConvert.SerializeObject(value, Settings);
        }

        public static T Deserialize<T>(this string json)
        {
            return JsonConvert.DeserializeObject<T>(json, Settings);
        }
    }
}
