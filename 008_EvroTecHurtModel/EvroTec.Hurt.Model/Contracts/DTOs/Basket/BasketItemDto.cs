using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Basket
{
    public class BasketItemDto
    {
        public long Id { get; set; }

        public long ProduktId { get; set; }

        public long ProduktBazowyId { get; set; }

        public long? JednostkaId { get; set; }

        public TypPozycjiKoszyka TypPozycji { get; set; }

        /// <summary> Produkt pozycji (w logice: produkt klienta). </summary>
        public Produkt Produkt { get; set; }

        /// <summary> Przycisk dodawania produktu pozycji (napis, ilość w koszyku). </summary>
        public DodawanieProduktuPrzyciski DodawanieProduktu { get; set; }
    }
}
