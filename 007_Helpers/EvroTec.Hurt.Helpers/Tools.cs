using System;
using System.Text.RegularExpressions;
using System.Web;
using EvroTec.Hurt.Model;

namespace EvroTec.Hurt.Helpers
{
    /// <summary>
    /// Narzedzia ogolne (singleton PobierzInstancje): typ MIME pliku, wykrywanie polskich znakow w tekscie, klasy kolumn Bootstrapa.
    /// </summary>
    public class Tools
    {
        private static readonly Lazy<Tools> Lazy = new Lazy<Tools>(() => new Tools());

        /// <summary>
        /// Klasa kolumny siatki Bootstrapa: col-N albo col-{sm|md|lg|xl|xxl}-N (N od 1 do 12).
        /// </summary>
        public static readonly Regex RegexKolumnBootstrap = new Regex(@"^col(-(?<prog>sm|md|lg|xl|xxl))?-(?<szerokosc>[1-9]|1[0-2])$", RegexOptions.IgnoreCase);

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

        /// <summary>
        /// Szerokości z klas kolumn Bootstrapa oddzielonych spacjami (np. "col-12 col-md-6 col-lg-4"); inne klasy są pomijane.
        /// </summary>
        public SzerokoscBootstrapWidok ParsujKlasyCssDoKontrolkiSzerokoscBootstrapWidok(string klasyCss)
        {
            var widok = new SzerokoscBootstrapWidok();
            foreach (string klasa in (klasyCss ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Match kolumna = RegexKolumnBootstrap.Match(klasa);
                if (!kolumna.Success)
                {
                    continue;
                }
                int szerokosc = int.Parse(kolumna.Groups["szerokosc"].Value);
                switch (kolumna.Groups["prog"].Value.ToLowerInvariant())
                {
                    case "sm":
                        widok.Small = szerokosc;
                        break;
                    case "md":
                        widok.Medium = szerokosc;
                        break;
                    case "lg":
                        widok.Large = szerokosc;
                        break;
                    case "xl":
                        widok.ExtraLarge = szerokosc;
                        break;
                    case "xxl":
                        widok.ExtraExtraLarge = szerokosc;
                        break;
                    default:
                        widok.ExtraSmall = szerokosc;
                        break;
                }
            }
            return widok;
        }

        public bool CzyWTekscieWystepujaPolskieZnaki(string tekst)
        {
            return !string.IsNullOrEmpty(tekst) && tekst.IndexOfAny(PolskieZnaki) >= 0;
        }
    }
}
