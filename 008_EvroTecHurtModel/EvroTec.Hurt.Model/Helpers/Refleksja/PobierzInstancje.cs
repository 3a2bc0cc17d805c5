using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using EvroTec.Hurt.Model.AtrybutyKlas;
using FastMember;

namespace EvroTec.Hurt.Model.Helpers.Refleksja
{
    /// <summary>
    /// Wyszukiwanie typów w zestawach załadowanych do procesu.
    /// </summary>
    public static class PobierzInstancje
    {
        /// <summary> Nieabstrakcyjne klasy dziedziczące po typie bazowym (albo implementujące interfejs), bez niego samego. </summary>
        public static List<Type> PobierzListeKlasDziedziczacychPo(Type typBazowy)
        {
            return AppDomain.CurrentDomain.GetAssemblies()
                .Where(x => !x.IsDynamic)
                .SelectMany(TypyZestawu)
                .Where(x => x.IsClass && !x.IsAbstract && x != typBazowy && Inherits(x, typBazowy))
                .ToList();
        }

        /// <summary> Czy typ dziedziczy po typie bazowym albo implementuje interfejs (także gdy to ten sam typ). </summary>
        public static bool Inherits(Type typ, Type typBazowy)
        {
            return typBazowy.IsAssignableFrom(typ);
        }

        /// <summary> Nazwa wartości enuma z FriendlyName; gdy jej brak, nazwa wartości. </summary>
        public static string PobierzLadnaWartoscEnuma(object wartosc, Type typEnuma)
        {
            var nazwa = Enum.GetName(typEnuma, wartosc) ?? wartosc.ToString();
            var pole = typEnuma.GetField(nazwa);
            var przyjaznaNazwa = pole?.GetCustomAttribute<FriendlyNameAttribute>(false)?.FriendlyName;
            return string.IsNullOrEmpty(przyjaznaNazwa) ? nazwa : przyjaznaNazwa;
        }

        /// <summary> Szybki dostęp (FastMember) do propertisów typu. </summary>
        public static TypeAccessor PobierzRefleksja(Type typ)
        {
            return TypeAccessor.Create(typ);
        }

        /// <summary> Publiczne propertisy typu (także odziedziczone) wg nazwy. </summary>
        public static Dictionary<string, PropertyInfo> Properties(Type typ)
        {
            return typ.PropertiesPobierzWszystkie();
        }

        /// <summary> Typy zestawu; gdy części typów nie da się załadować, zwraca te, które się załadowały. </summary>
        private static IEnumerable<Type> TypyZestawu(Assembly zestaw)
        {
            try
            {
                return zestaw.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(x => x != null);
            }
        }
    }
}
