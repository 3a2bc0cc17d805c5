using System;
using System.Linq;

namespace EvroTec.Hurt.Model.Extensions
{
    public static class EnumExtension
    {
        /// <summary>
        /// Pobiera atrybut dla tego enuma
        /// </summary>
        /// <typeparam name="TAttribute">The type of the attribute.</typeparam>
        /// <param name="value">The value.</param>
        /// <returns>TAttribute.</returns>
        public static TAttribute GetAttribute<TAttribute>(this Enum value)
            where TAttribute : Attribute
        {
            // The value must be a named member of its enum, because the name is needed to find the
            // matching field.
            var enumType = value.GetType();
            var name = Enum.GetName(enumType, value);
            // Returns null when the attribute is absent. SingleOrDefault throws if the same
            // attribute is applied more than once.
            return enumType.GetField(name)
                .GetCustomAttributes(false)
                .OfType<TAttribute>()
                .SingleOrDefault();
        }

        /// <summary>
        /// Czy enum ma podany attrybut
        /// </summary>
        /// <typeparam name="TAttribute">Typ atrybutu</typeparam>
        /// <param name="value">Enum</param>
        /// <returns>True false</returns>
        public static bool HasAttribute<TAttribute>(this Enum value)
            where TAttribute : Attribute => value.GetAttribute<TAttribute>() != null;

        /// <summary>
        /// Czy enum ma podany atrybut
        /// </summary>
        /// <typeparam name="TAttribute">Typ atrybutu</typeparam>
        /// <param name="value">Enum</param>
        /// <param name="attribute">Zmienna do której nastąpi atrybut</param>
        /// <returns>True false</returns>
        public static bool HasAttribute<TAttribute>(this Enum value, out TAttribute attribute)
            where TAttribute : Attribute
        {
            // Always assigned: null when the attribute is missing.
            attribute = value.GetAttribute<TAttribute>();
            return attribute != null;
        }
    }
}
