using System.Globalization;
using System.Text;
using System.Xml;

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

        /// <summary> Zamienia separator dziesiętny ('.' lub ',') na separator bieżącej kultury, aby liczbę dało się sparsować. </summary>
        public static string PodmienSeparator(this string tekst)
        {
            var separator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            return tekst?.Replace(",", separator).Replace(".", separator);
        }

        public static string ZamienBackslashNaSlash(this string tekst)
        {
            return tekst?.Replace("\\", "/");
        }

        /// <summary> Liczba z tekstu (separator ',' albo '.'); pusty tekst - null. </summary>
        public static decimal? ToDecimal(this string tekst)
        {
            if (string.IsNullOrWhiteSpace(tekst))
            {
                return null;
            }
            return decimal.Parse(tekst.Trim().Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture);
        }

        public static bool IsNullOrWhiteSpace(this string tekst)
        {
            return string.IsNullOrWhiteSpace(tekst);
        }

        /// <summary> Usuwa znaki, których nie można zapisać w XML (np. znaki sterujące 0x0B), by tekst dało się przekazać do ERP. </summary>
        public static string ReplaceHexadecimalSymbols(this string tekst)
        {
            if (string.IsNullOrEmpty(tekst))
            {
                return tekst;
            }

            var wynik = new StringBuilder(tekst.Length);
            foreach (var znak in tekst)
            {
                if (XmlConvert.IsXmlChar(znak) || char.IsSurrogate(znak))
                {
                    wynik.Append(znak);
                }
            }
            return wynik.ToString();
        }
    }
}
