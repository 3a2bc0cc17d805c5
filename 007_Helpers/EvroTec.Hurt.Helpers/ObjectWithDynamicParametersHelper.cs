/*
 * Copies dictionary entries onto same-named public writable properties of an object by reflection,
 * skipping keys with no such property.
 */
using System.Collections.Generic;
using System.Reflection;

namespace EvroTec.Hurt.Helpers
{
    public class ObjectWithDynamicParametersHelper
    {
        public static void SetObjectPropertiesBaseOnDynamicParameters<T>(T obj, Dictionary<string, object> dynamicParameters)
        {
            // Uses the runtime type, so properties declared only on a derived type are found too.
            var type = obj.GetType();

            foreach (var dynamicProperty in dynamicParameters)
            {
                var property = type.GetProperty(dynamicProperty.Key);
                if (property != null && property.CanWrite)
                {
                    property.SetValue(obj, dynamicProperty.Value);
                }
            }
        }
    }
}
