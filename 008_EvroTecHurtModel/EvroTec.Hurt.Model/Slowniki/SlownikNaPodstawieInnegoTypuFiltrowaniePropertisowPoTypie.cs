/*
 * Builds a dictionary from another type's public properties. A property is kept only if its type
 * is one of the allowed types and its name is not excluded. Each kept property maps its name to
 * the text of its FriendlyName attribute. If the attribute is missing or its text is blank, the
 * property name itself is used.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace EvroTec.Hurt.Model.Slowniki
{
    public abstract class SlownikNaPodstawieInnegoTypuFiltrowaniePropertisowPoTypie : SlownikBazowy
    {
        private readonly Type[] _dozwoloneTypyPropertisow;
        private readonly Type _typObiektu;

        /// <summary>
        /// Subclasses may set this; null means nothing is excluded, and names are compared ignoring
        /// case.
        /// </summary>
        protected string[] _wykluczonePola;

        public SlownikNaPodstawieInnegoTypuFiltrowaniePropertisowPoTypie(Type typ, params Type[] dozwoloneTypyPropertisow)
        {
            _dozwoloneTypyPropertisow = dozwoloneTypyPropertisow;
            _typObiektu = typ;
        }

        private Dictionary<string, object> GetDictionaryFromType(Type type, params Type[] types)
        {
            Dictionary<string, object> result = new Dictionary<string, object>();

            foreach (var property in type.GetProperties())
            {
                // The match is on the exact property type, so a nullable or derived type counts
                // only if it is listed itself.
                if (types.Contains(property.PropertyType))
                {
                    if (_wykluczonePola == null || !_wykluczonePola.Contains(property.Name, StringComparer.OrdinalIgnoreCase))
                    {
                        result.Add(property.Name, GetFriendlyName(property));
                    }
                }
            }
            return result;
        }

        private string GetFriendlyName(PropertyInfo propertyInfo)
        {
            FriendlyNameAttribute friendlyNameAttribuet = propertyInfo.GetCustomAttribute<FriendlyNameAttribute>();
            // A blank FriendlyName is treated like a missing attribute, so the value is never
            // empty unless the property name is.
            if (friendlyNameAttribuet == null || string.IsNullOrWhiteSpace(friendlyNameAttribuet.FriendlyName))
            {
                return propertyInfo.Name;
            }
            else
            {
                return friendlyNameAttribuet.FriendlyName;
            }
        }

        public override Dictionary<string, string> PobierzSlownik()
        {
            // The type is read again on each call. ToString only turns the object values, which
            // are already strings, into the string-to-string dictionary that is returned.
            return GetDictionaryFromType(_typObiektu, _dozwoloneTypyPropertisow).ToDictionary(x => x.Key, x => x.Value.ToString());
        }
    }
}
