/*
 * A read-only Newtonsoft.Json converter for classes that implement IHasFieldStatus. It builds the
 * object by hand from the loaded JSON. For each writable property it records whether the JSON gave
 * a value, an explicit null, or nothing. Callers can then tell an omitted field from one
 * deliberately set to null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using EvroTec.Hurt.Model.Api;
using EvroTec.Hurt.Model.Interfaces.Api;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace EvroTec.Hurt.Model.Helpers
{
    public class ApiDtoConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType.IsClass && objectType.GetInterfaces().Any(i => i == typeof(IHasFieldStatus));
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var item = JObject.Load(reader);
            // Needs a public parameterless constructor. The status map is attached before filling,
            // and it ends up with one entry for each writable property except the map itself.
            var result = (IHasFieldStatus)Activator.CreateInstance(objectType);

            var properties = new Dictionary<string, FieldDeserializationStatus>();
            result.PropertyNameVsDeserializationStatus = properties;
            foreach (var property in objectType.GetProperties())
            {
                if (property.CanWrite && property.Name != nameof(IHasFieldStatus.PropertyNameVsDeserializationStatus))
                {
                    // Names match case-insensitively. An explicit null leaves the property at its
                    // constructed default and is only recorded in the map.
                    if (item.TryGetValue(property.Name, StringComparison.OrdinalIgnoreCase, out JToken foundValue))
                    {
                        if (foundValue.Type is JTokenType.Null)
                        {
                            properties.Add(property.Name, FieldDeserializationStatus.WasSetToNull);
                        }
                        else
                        {
                            // Values are deserialised through the same serializer, so its settings
                            // and converters also apply to nested types.
                            property.SetValue(result, foundValue.ToObject(property.PropertyType, serializer));
                            properties.Add(property.Name, FieldDeserializationStatus.HasValue);
                        }
                    }
                    else
                    {
                        properties.Add(property.Name, FieldDeserializationStatus.WasNotPresent);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Writing is turned off, so serialisation follows the default path and WriteJson is not
        /// reached.
        /// </summary>
        public override bool CanWrite => false;

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
