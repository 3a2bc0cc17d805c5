using System;

namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Jednostka miary produktu: przelicznik na jednostkę podstawową i liczba miejsc po przecinku ilości
    /// </summary>
    public class JednostkaProduktu
    {
        public long Id { get; set; }

        public decimal Przelicznik { get; set; }

        public int Zaokraglenie { get; set; }

        /// <summary>
        /// Ilość w tej jednostce zaokrąglona do dopuszczalnej liczby miejsc po przecinku
        /// </summary>
        public decimal PrzeliczIlosc(decimal ilosc)
        {
            return Math.Round(ilosc, Zaokraglenie, MidpointRounding.AwayFromZero);
        }

        public string Nazwa { get; set; }
    }
}
