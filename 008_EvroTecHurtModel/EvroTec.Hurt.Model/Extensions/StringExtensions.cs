using System.Text;

namespace EvroTec.Hurt.Model.Extensions
{
    public static class StringExtensions
    {
        private const string PolskieZnaki = "ąćęłńóśźżĄĆĘŁŃÓŚŹŻ";
        private const string ZamiennikiPolskichZnakow = "acelnoszzACELNOSZZ";

        /// <summary> Zamienia polskie litery na ich odpowiedniki bez znaków diakrytycznych. </summary>
        public static string ZamienPolskieZnaki(this string tekst)
        {
            if (string.IsNullOrEmpty(tekst))
            {
                return tekst;
            }

            var wynik = new StringBuilder(tekst.Length);
            foreach (var znak in tekst)
            {
                int indeks = PolskieZnaki.IndexOf(znak);
                wynik.Append(indeks >= 0 ? ZamiennikiPolskichZnakow[indeks] : znak);
            }

            return wynik.ToString();
        }

        /// <summary> Zamienia separator dziesiętny ',' na niezależny od kultury '.'. </summary>
        public static string NaInvariantSeparator(this string tekst)
        {
            return tekst?.Replace(",", ".");
        }

        public static string ZamienBackslashNaSlash(this string tekst)
        {
            return tekst?.Replace("\\", "/");
        }
    }
}
