using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using FastMember;

namespace EvroTec.Hurt.Model.Helpers.Refleksja
{
    public static class TypRozszerzenia
    {
        /// <summary> Publiczne właściwości typu (także odziedziczone) wg nazwy; przy przesłonięciu wygrywa najbardziej pochodna. </summary>
        public static Dictionary<string, PropertyInfo> PropertiesPobierzWszystkie(this Type typ)
        {
            return typ.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .GroupBy(x => x.Name)
                .ToDictionary(x => x.Key, x => x.OrderByDescending(p => Glebokosc(p.DeclaringType)).First());
        }

        /// <summary> Zamknięty interfejs generyczny (np. IZadaniePojemnikModulu&lt;X&gt;), który typ implementuje; null, gdy go nie ma. </summary>
        public static Type GetTypeWithGenericInterfaceOf(this Type typ, Type interfejsGeneryczny)
        {
            return typ.GetInterfaces().FirstOrDefault(x => x.IsGenericType && x.GetGenericTypeDefinition() == interfejsGeneryczny);
        }

        /// <summary> Szybki dostęp (FastMember) do propertisów typu. </summary>
        public static TypeAccessor PobierzRefleksjaAkcesor(this Type typ)
        {
            return TypeAccessor.Create(typ);
        }

        private static int Glebokosc(Type typ)
        {
            var glebokosc = 0;
            for (var t = typ; t != null; t = t.BaseType)
            {
                glebokosc++;
            }
            return glebokosc;
        }
    }
}
