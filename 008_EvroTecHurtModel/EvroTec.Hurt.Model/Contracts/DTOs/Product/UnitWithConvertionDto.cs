/*
 * Describes a unit with its conversion factor and rounding, and converts a quantity into it.
 */
using System;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Product
{
    public class UnitWithConvertionDto
    {
        public long JednostkaId { get; set; }
        public string Nazwa { get; set; }
        public decimal PrzelicznikIlosc { get; set; }
        public int Zaokraglenie { get; set; }
        public decimal? KrokDodawania { get; set; }
        public bool Calkowitoliczowa { get; set; }

        /// <summary>
        /// Multiplies by PrzelicznikIlosc and rounds to Zaokraglenie decimals with Math.Round's
        /// default half-to-even rule, so 2.5 with factor 1 and 0 decimals gives 2; Zaokraglenie
        /// outside 0 to 28 throws.
        /// </summary>
        public decimal Zaokraglij(decimal ilosc) => Math.Round(ilosc * PrzelicznikIlosc, Zaokraglenie);
        public override string ToString() => Nazwa ?? string.Empty;
    }
}
