using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Ilość produktu w koszyku ze wszystkimi parametrami (jednostka, przelicznik, typ pozycji).
    /// </summary>
    public class PelneParametryIlosciProduktu
    {
        public PelneParametryIlosciProduktu(DodawanieProduktuPrzyciski przyciskiDodawania)
        {
            PrzyciskiDodawania = przyciskiDodawania;
        }

        /// <summary> Przycisk dodawania; null, gdy dodawanie jest ukryte. </summary>
        public DodawanieProduktuPrzyciski PrzyciskiDodawania { get; set; }

        public TypPozycjiKoszyka TypPozycji { get; set; }

        public long ProduktId { get; set; }

        public long ProduktBazowyId { get; set; }

        public long? JednostkaId { get; set; }

        public long IdPozycjiKoszyka { get; set; }

        public Produkt Produkt { get; set; }
    }
}
