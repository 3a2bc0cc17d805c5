/*
 * Describes a content page: its identity, access, visibility, language, Bootstrap width and a
 * layout of rows. The parameterless constructor leaves every property at its default, so Szerokosc
 * starts null; the other constructor sets only Nazwa.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Visibility;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model
{
    public class Tresc
    {
        public Tresc()
        {
        }

        public Tresc(string nazwa)
        {
            Nazwa = nazwa;
        }

        public long Id { get; set; }

        public string Symbol { get; set; }

        public bool Aktywny { get; set; }

        public string Nazwa { get; set; }

        public AccesLevel Dostep { get; set; }

        /// <summary>
        /// Each row keeps its controls in Kolumny, a TrescKolumna list marked [Ignore].
        /// </summary>
        public TrescWiersz[] UkladStrony { get; set; }

        public VisibilityDto Widocznosc { get; set; }

        public long? WidocznoscId { get; set; }

        public int JezykId { get; set; }

        public SzerokoscBootstrapWidok Szerokosc { get; set; }

        public SposobOtwieraniaModal SposobOtwierania { get; set; }
    }
}
