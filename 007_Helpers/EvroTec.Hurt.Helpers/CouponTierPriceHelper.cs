using Newtonsoft.Json;
using EvroTec.Hurt.Model.Contracts.DTOs.Coupon;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Helpers
{
    public static class CouponTierPriceHelper
    {
        /// <summary>
        /// Serializuje listę progów cenowych do formatu JSON
        /// </summary>
        /// <param name="tierPrices">Lista progów cenowych</param>
        /// <returns>String JSON lub null jeśli lista jest pusta</returns>
        public static string? SerializeTierPrices(List<CouponTierPriceDto> tierPrices)
        {
            // Null and empty lists both give null, so an empty list comes back from
            // DeserializeTierPrices as null, not as an empty list.
            if (tierPrices == null || !tierPrices.Any())
            {
                return null;
            }

            return JsonConvert.SerializeObject(tierPrices);
        }

        /// <summary>
        /// Deserializuje JSON do listy progów cenowych
        /// </summary>
        /// <param name="jsonValue">String JSON</param>
        /// <returns>Lista progów cenowych lub null jeśli parsowanie się nie powiodło</returns>
        public static List<CouponTierPriceDto>? DeserializeTierPrices(string jsonValue)
        {
            if (string.IsNullOrEmpty(jsonValue))
            {
                return null;
            }

            // Malformed JSON is caught and returned as null, the same result as null or empty
            // input.
            try
            {
                return JsonConvert.DeserializeObject<List<CouponTierPriceDto>>(jsonValue);
            }
            catch
            {
                return null;
            }
        }
    }
}
