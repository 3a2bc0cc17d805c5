using System;
using System.Linq;
using System.Reflection;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;

namespace EvroTec.Hurt.Core.Helper
{
    /// <summary>
    /// Opisy propertisów pokazywanych w adminie
    /// </summary>
    public static class PropertyHelper
    {
        /// <summary>
        /// Czy pole jest widoczne dla typu: brak listy typów w <see cref="WidoczneListaAdminAttribute"/> oznacza każdy typ,
        /// inaczej typ (lub typ, po którym dziedziczy) musi być na liście w postaci "Przestrzen.Klasa,Assembly"
        /// </summary>
        public static bool WidoczneDlaTypu(PropertyInfo propertyInfo, Type typ)
        {
            var typy = propertyInfo.GetCustomAttribute<WidoczneListaAdminAttribute>(true)?.WidoczneDlaTypow;
            if (typy == null || typy.Length == 0)
            {
                return true;
            }

            for (var sprawdzany = typ; sprawdzany != null; sprawdzany = sprawdzany.BaseType)
            {
                var nazwa = sprawdzany.FullName + "," + sprawdzany.Assembly.GetName().Name;
                if (typy.Any(x => x != null && x.Replace(" ", string.Empty).Equals(nazwa, StringComparison.InvariantCultureIgnoreCase)))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Przyjazna nazwa pola z <see cref="FriendlyNameAttribute"/>, a gdy jej brak nazwa propertisa
        /// </summary>
        public static string PobierzFriendlyName(PropertyInfo propertyInfo)
        {
            var nazwa = propertyInfo.GetCustomAttribute<FriendlyNameAttribute>(true)?.FriendlyName;
            return string.IsNullOrWhiteSpace(nazwa) ? propertyInfo.Name : nazwa;
        }
    }
}
