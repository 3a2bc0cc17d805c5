using Newtonsoft.Json;
using EvroTec.Hurt.Model.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace EvroTec.Hurt.Helpers
{
    public class ObjectDeserializationHelper
    {
        /// <summary>
        /// Returns null for null or empty input. Otherwise it returns a new dictionary holding only
        /// keys that match a writable public property of moduleType by case-sensitive name and have
        /// a non-null value. A value that cannot be converted throws.
        /// </summary>
        public static Dictionary<string, object> CheckAndCorrectDynamicParameters(Type moduleType, Dictionary<string, object> dynamicParameters)
        {
            //Paramery ktore nie nalezą do obiektu zostają pominięte - inaczej powodują błąd przy zapisywaniu
            if (dynamicParameters.IsNullOrEmpty())
                return null;

            //Ponieważ JsonConvert z .Net System.Text.Json czasami zwraca obiekt JsonElement, to musimy upewnić się że wartości parametrów dynamicznych
            //są poprawnymi wartościami prostymi - typu string, int itp
            var correctDynamicParameters = new Dictionary<string, object>();
            foreach (var dynamicProperty in dynamicParameters)
            {
                var property = moduleType.GetProperty(dynamicProperty.Key);
                if (property == null || !property.CanWrite || dynamicProperty.Value == null)
                    continue;

                object value = ConverJsonElementToObject(dynamicProperty.Value, property.PropertyType);
                correctDynamicParameters.Add(dynamicProperty.Key, value);
            }

            return correctDynamicParameters;
        }

        private static object ConverJsonElementToObject(object element, Type propertyType)
        {
            if (element.GetType() == propertyType)
                return element;

            if (TypeDescriptor.GetConverter(propertyType).CanConvertFrom(typeof(string)))
            {
                // Numeric text is parsed invariantly, so a comma decimal separator is turned into
                // a dot: "12,5" becomes 12.5.
                var valueStr = propertyType.IsNumeric() ? element.ToString().Replace(",", ".") : element.ToString();
                return TypeDescriptor.GetConverter(propertyType).ConvertFromInvariantString(valueStr);
            }

            // This handles types without a string converter, such as objects or collections. It
            // relies on the value's ToString returning JSON text.
            return JsonConvert.DeserializeObject(element.ToString(), propertyType);
        }
    }
}
