/*
 * Moves module settings by reflection between a loose name-to-value dictionary and real properties
 * of a module object. CheckAndCorrectDynamicParameters keeps only entries matching a writable
 * property of the module type: it first normalizes form-bound strings, turning comma lists into
 * typed collections, and then converts each value to the property type. UstawParametry assigns the
 * result and refuses names declared by the base type, while ZbudujParametryDynamiczne collects the
 * non-null values of the extra properties.
 */
using Newtonsoft.Json;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Model.Moduly;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace EvroTec.Hurt.Helpers
{
	public class ObiektZDynamicznymiParametramiHelper
	{
		/// <summary>
		/// Returns null for null or empty input, but an empty dictionary when there are entries and
		/// none of them match a property.
		/// </summary>
		public static Dictionary<string, object> CheckAndCorrectDynamicParameters(Type moduleType, Dictionary<string, object> dynamicParameters)
		{
			if (dynamicParameters.IsNullOrEmpty())
			{
				return null;
			}

			var poprawoneParametry = new Dictionary<string, object>();
			foreach (var param in dynamicParameters)
			{
				// Property lookup here is case-sensitive, unlike UstawParametry, which matches
				// names ignoring case.
				var prop = moduleType.GetProperty(param.Key);
				if (prop == null || !prop.CanWrite)
				{
					continue;
				}

				if (param.Value == null)
				{
					continue;
				}

				var normalizedValue = NormalizeFormBoundValue(param.Value, prop.PropertyType);
				if (normalizedValue is null)
				{
					continue;
				}

				// For example, "1, 2" for a List<int> property has already become a List<int>
				// holding 1 and 2, so it passes through unchanged.
				var converted = ConverJsonElementToObject(normalizedValue, prop.PropertyType);
				poprawoneParametry.Add(param.Key, converted);
			}

			return poprawoneParametry;
		}

		private static object NormalizeFormBoundValue(object value, Type propertyType)
		{
			// For scalar properties a bound string collection collapses to its first item, e.g.
			// ["5","7"] becomes "5".
			var elementType = GetCollectionElementType(propertyType);
			if (elementType is null)
			{
				if (value is string stringValue)
				{
					return stringValue;
				}

				if (value is IEnumerable<string> boundStringCollection)
				{
					return boundStringCollection.FirstOrDefault();
				}

				return value;
			}

			var rawParts = ExtractStringParts(value);
			if (rawParts is null)
			{
				return value;
			}

			// Each part is parsed with the invariant culture, and enums by name ignoring case. A
			// part that cannot be parsed throws, which aborts the whole
			// CheckAndCorrectDynamicParameters call.
			var typedArray = Array.CreateInstance(elementType, rawParts.Length);
			for (var i = 0; i < rawParts.Length; i++)
			{
				var itemValue = elementType.IsEnum
					? Enum.Parse(elementType, rawParts[i], ignoreCase: true)
					: TypeDescriptor.GetConverter(elementType).ConvertFromInvariantString(rawParts[i]);

				typedArray.SetValue(itemValue, i);
			}

			return ConvertArrayToTargetCollectionType(typedArray, propertyType, elementType);
		}

		private static string[] ExtractStringParts(object value)
		{
			if (value is string stringValue)
			{
				// Splits on commas, then trims and drops empty parts, e.g. " a, ,b" gives
				// ["a","b"].
				return stringValue
					.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
					.Select(x => x.Trim())
					.Where(x => x.Length > 0)
					.ToArray();
			}

			if (value is IEnumerable<string> boundStringCollection)
			{
				// Each bound item may itself hold a comma list, so ["1,2","3"] gives
				// ["1","2","3"]; null items are skipped.
				return boundStringCollection
					.SelectMany(x => x?.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries) ?? Array.Empty<string>())
					.Select(x => x.Trim())
					.Where(x => x.Length > 0)
					.ToArray();
			}

			return null;
		}

		private static Type GetCollectionElementType(Type type)
		{
			if (type == typeof(string))
			{
				return null;
			}

			if (type.IsArray)
			{
				return type.GetElementType();
			}

			// Any generic enumerable reports its first type argument, so a dictionary property
			// reports its key type.
			if (type.IsGenericType && typeof(IEnumerable).IsAssignableFrom(type))
			{
				return type.GetGenericArguments().FirstOrDefault();
			}

			return null;
		}

		private static object ConvertArrayToTargetCollectionType(Array typedArray, Type targetType, Type elementType)
		{
			if (targetType.IsArray)
			{
				return typedArray;
			}

			// The target collection is built with its parameterless constructor and filled through
			// an Add method that takes the element type; without such a method the plain array is
			// returned.
			var collectionInstance = Activator.CreateInstance(targetType);
			var addMethod = targetType.GetMethod("Add", new[] { elementType });
			if (addMethod is null)
			{
				return typedArray;
			}

			foreach (var item in typedArray)
			{
				addMethod.Invoke(collectionInstance, new[] { item });
			}

			return collectionInstance;
		}

		private static object ConverJsonElementToObject(object element, Type propertyType)
		{
			// Nullable targets are compared by their underlying type, so an int element satisfies
			// an int? property.
			var normalizedPropertyType = Nullable.GetUnderlyingType(propertyType) ?? propertyType;

			if (element.GetType() == normalizedPropertyType)
			{
				return element;
			}

			var typeConverter = TypeDescriptor.GetConverter(propertyType);
			if (typeConverter.CanConvertFrom(typeof(string)))
			{
				string valueToConvert;
				// Numeric IFormattable values are printed with the invariant culture so that the
				// invariant parse reads them back, e.g. 1.5 stays "1.5".
				if (normalizedPropertyType.IsNumeric() && element is IFormattable formattable)
				{
					valueToConvert = formattable.ToString(null, CultureInfo.InvariantCulture);
				}
				else
				{
					if (normalizedPropertyType.IsNumeric())
					{
						valueToConvert = element.ToString().NaInvariantSeparator();
					}
					else
					{
						valueToConvert = element.ToString();
					}
				}

				return typeConverter.ConvertFromInvariantString(valueToConvert);
			}

			// Types with no string converter are read by deserializing the value's ToString text
			// as JSON.
			return JsonConvert.DeserializeObject(element.ToString(), propertyType);
		}

		/// <summary>
		/// Ustawia wartości parametrów dynamicznych na obiekcie.
		/// Używa refleksji do przypisania właściwości na podstawie nazw zdefiniowanych w słowniku parametrów dynamicznych.
		/// </summary>
		/// <param name="obiekt">Obiekt, na którym mają zostać ustawione właściwości.</param>
		/// <param name="parametry">Słownik zawierający nazwy właściwości (klucze) i ich wartości do przypisania.</param>
		/// <exception cref="InvalidOperationException">Parametry dynamiczne nie mogą mieć takich samych nazw jak właściwości obiektu bazowego.</exception>
		public static void UstawParametry<T>(T obiekt, Dictionary<string, object> parametry)
		{
			if (parametry.IsNullOrEmpty())
			{
				return;
			}

			// Base names come from the static type T, not the runtime type, so only properties of
			// T are forbidden as keys.
			var bazowwPropertyNames = new HashSet<string>(
				typeof(T).GetProperties().Select(p => p.Name),
				StringComparer.OrdinalIgnoreCase);

			var typ = obiekt.GetType();

			foreach (var parametr in parametry)
			{
				if (bazowwPropertyNames.Contains(parametr.Key))
				{
					throw new InvalidOperationException(
						"W parametrach dynamicznych modułów platformy nie możemy mieć wartośc z obiektu bazowego.");
				}

				// Keys that match no writable public instance property are skipped without error.
				var prop = typ.GetProperty(parametr.Key, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);

				if (prop != null && prop.CanWrite)
				{
					prop.SetValue(obiekt, parametr.Value);
				}
			}
		}

		/// <summary>
		/// Tworzy słownik parametrów dynamicznych, 
		/// </summary>
		/// <param name="modul">Obiekt modułu, z którego mają zostać pobrane właściwości.</param>
		/// <returns>Słownik zawierający nazwy właściwości i ich wartości, lub null w przypadku braku dodatkowych właściwości.</returns>
		public static Dictionary<string, object> ZbudujParametryDynamiczne<T>(T modul)
		{
			var modulType = modul.GetType();

			// Properties of the base type T are excluded, which leaves only the subclass's own
			// settings.
			var bazowwPropertyNames = new HashSet<string>(
				typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).Select(p => p.Name),
				StringComparer.OrdinalIgnoreCase);

			var paramsy = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

			foreach (var prop in modulType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (!prop.CanRead || !prop.CanWrite || bazowwPropertyNames.Contains(prop.Name))
				{
					continue;
				}

				var wartosc = prop.GetValue(modul);
				if (wartosc != null)
				{
					paramsy[prop.Name] = wartosc;
				}
			}

			// Returns null instead of an empty dictionary when no extra property has a value.
			if (paramsy.Count == 0)
			{
				return null;
			}

			return paramsy;
		}
	}
}
