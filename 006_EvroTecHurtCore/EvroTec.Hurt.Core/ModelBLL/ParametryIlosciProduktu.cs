using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Parametry pola ilości produktu (jednostki, przycisk dodawania) na widoku produktu.
    /// </summary>
    public class ParametryIlosciProduktu
    {
        public ParametryIlosciProduktu(IProduktKlienta produkt, bool odwrotnaKolejnoscJednostek, TypPozycjiKoszyka typPozycji, DodawanieProduktuPrzyciski przyciskiDodawania, bool pokazujJednostki)
        {
            Produkt = produkt;
            OdwrotnaKolejnoscJednostek = odwrotnaKolejnoscJednostek;
            TypPozycji = typPozycji;
            PrzyciskiDodawania = przyciskiDodawania;
            PokazujJednostki = pokazujJednostki;
        }

        public IProduktKlienta Produkt { get; set; }

        public bool OdwrotnaKolejnoscJednostek { get; set; }

        public TypPozycjiKoszyka TypPozycji { get; set; }

        /// <summary> Przycisk dodawania; null, gdy dodawanie jest ukryte. </summary>
        public DodawanieProduktuPrzyciski PrzyciskiDodawania { get; set; }

        public bool PokazujJednostki { get; set; }

        public bool MoznaDodawacDoKoszyka { get; set; }
    }
}
