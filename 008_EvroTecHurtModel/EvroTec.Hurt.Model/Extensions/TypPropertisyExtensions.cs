using System;
using System.Reflection;

namespace EvroTec.Hurt.Model.Extensions
{
    public static class TypPropertisyExtensions
    {
        /// <summary> Publiczne właściwości zadeklarowane w samej klasie (bez odziedziczonych po klasach bazowych). </summary>
        public static PropertyInfo[] PobierzPropertisyKlasyGlownej(this Type typ)
        {
            return typ.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        }
    }
}
