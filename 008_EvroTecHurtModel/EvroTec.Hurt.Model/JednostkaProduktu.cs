using System;
using EvroTec.Hurt.Model.Contracts.DTOs.Product;

namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Jednostka miary produktu: przelicznik na jednostkę podstawową i liczba miejsc po przecinku ilości
    /// (jednostka z przelicznikiem; Id i Przelicznik to JednostkaId i PrzelicznikIlosc)
    /// </summary>
    public class JednostkaProduktu : UnitWithConvertionDto
    {
        public long Id
        {
            get => JednostkaId;
            set => JednostkaId = value;
        }

        public decimal Przelicznik
        {
            get => PrzelicznikIlosc;
            set => PrzelicznikIlosc = value;
        }

        /// <summary>
        /// Ilość w tej jednostce zaokrąglona do dopuszczalnej liczby miejsc po przecinku
        /// </summary>
        public decimal PrzeliczIlosc(decimal ilosc)
        {
            return Math.Round(ilosc, Zaokraglenie, MidpointRounding.AwayFromZero);
        }
    }
}
