using System;
using System.Web;

namespace EvroTec.Hurt.Helpers
{
    /// <summary>
    /// Narzedzia ogolne (singleton PobierzInstancje): typ MIME pliku, wykrywanie polskich znakow w tekscie.
    /// </summary>
    public class Tools
    {
        private static readonly Lazy<Tools> Lazy = new Lazy<Tools>(() => new Tools());

        private static readonly char[] PolskieZnaki = "ąćęłńóśźżĄĆĘŁŃÓŚŹŻ".ToCharArray();

        private Tools()
        {
        }

        public static Tools PobierzInstancje
        {
            get { return Lazy.Value; }
        }

        /// <summary>
        /// Typ MIME dla rozszerzenia pliku (np. ".pdf"); dla nieznanego rozszerzenia application/octet-stream.
        /// </summary>
        public string GetMimeType(string rozszerzenie)
        {
            return MimeMapping.GetMimeMapping("plik" + rozszerzenie);
        }

        public bool CzyWTekscieWystepujaPolskieZnaki(string tekst)
        {
            return !string.IsNullOrEmpty(tekst) && tekst.IndexOfAny(PolskieZnaki) >= 0;
        }
    }
}
