using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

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
