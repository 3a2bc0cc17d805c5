/*
 * Holds one price of an individualization in a given currency, together with its markup kind, and
 * can compare its price terms with another price.
 */
using EvroTec.Hurt.Model.Enums.Individualization;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Individualizaction
{
    public class IndividualizationPriceDto
    {
        public long Id { get; set; }
        public long CurrencyId { get; set; }
        public decimal? Price { get; set; }
        public int? IndividualizationId { get; set; }
        public IndividualizationPriceMarkup IndividualizationPriceMarkup { get; set; }

        public CurrencyDto Currency { get; set; }

        /// <summary>
        /// Matches on currency id, price and markup only, so Id, IndividualizationId and Currency
        /// are ignored; two null prices match, and priceToCompare must not be null.
        /// </summary>
        public bool EqualsPrice(IndividualizationPriceDto priceToCompare)
        {
            return CurrencyId == priceToCompare.CurrencyId
                   && Price == priceToCompare.Price
                   && IndividualizationPriceMarkup == priceToCompare.IndividualizationPriceMarkup;
        }
    }
}
