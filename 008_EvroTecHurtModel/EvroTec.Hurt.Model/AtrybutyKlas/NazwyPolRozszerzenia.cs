using System.Reflection;

namespace EvroTec.Hurt.Model.AtrybutyKlas
{
    public static class NazwyPolRozszerzenia
    {
        /// <summary> Nazwa pola typu T dla użytkownika: FriendlyName pola, a gdy go nie ma - nazwa pola. </summary>
        public static string PobierzNazwePolaDlaUzytkownika<T>(this T obiekt, string nazwaPola)
        {
            var atrybut = typeof(T).GetProperty(nazwaPola)?.GetCustomAttribute<FriendlyNameAttribute>();
            return string.IsNullOrEmpty(atrybut?.FriendlyName) ? nazwaPola : atrybut.FriendlyName;
        }
    }
}
