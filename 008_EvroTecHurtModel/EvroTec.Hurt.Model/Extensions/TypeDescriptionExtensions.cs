using System;
using System.Reflection;
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Extensions
{
    public static class TypeDescriptionExtensions
    {
        /// <summary> Opis typu zapisywany w bazie i w słownikach: "Przestrzen.Klasa,Assembly". </summary>
        public static string PobierzOpisTypu(this Type typ)
        {
            return $"{typ.FullName},{typ.Assembly.GetName().Name}";
        }

        /// <summary> Nazwa typu z FriendlyName; gdy jej brak, nazwa klasy. </summary>
        public static string PobierzFriendlyName(this Type typ)
        {
            var nazwa = typ.GetCustomAttribute<FriendlyNameAttribute>(false)?.FriendlyName;
            return string.IsNullOrEmpty(nazwa) ? typ.Name : nazwa;
        }
    }
}
