/*
 * Unpaid and expired document counts and values for one currency.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Document
{
    public class DocumentSummary
    {
        /// <summary>
        /// The argument order is counts first, then values, then currency (int, int, decimal,
        /// decimal, string). Swapping the two counts or the two values still compiles.
        /// </summary>
        public DocumentSummary(int unpaidQuantity, int expiredQuantity, decimal unpaidValue,
            decimal expiredValue, string currency)
        {
            UnpaidValue = unpaidValue;
            ExpiredValue = expiredValue;
            UnpaidQuantity = unpaidQuantity;
            ExpiredQuantity = expiredQuantity;
            Currency = currency;
        }

        public int UnpaidQuantity { get; set; }
        public int ExpiredQuantity { get; set; }
        public decimal ExpiredValue { get; set; }
        public decimal UnpaidValue { get; set; }
        public string Currency { get; set; }
    }
}
