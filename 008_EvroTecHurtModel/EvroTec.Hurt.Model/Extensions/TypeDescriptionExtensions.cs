using System;

namespace EvroTec.Hurt.Model.Extensions
{
    public static class TypeDescriptionExtensions
    {
        /// <summary> Opis typu zapisywany w bazie i w słownikach: "Przestrzen.Klasa,Assembly". </summary>
        public static string PobierzOpisTypu(this Type typ)
        {
            return $"{typ.FullName},{typ.Assembly.GetName().Name}";
        }
    }
}
