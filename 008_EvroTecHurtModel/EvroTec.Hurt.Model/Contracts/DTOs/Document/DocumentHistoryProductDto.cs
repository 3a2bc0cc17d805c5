/*
 * Line item of a DocumentHistoryDto. It differs from DocumentProductDto in that Discount and
 * BaseProductId are nullable and the linked product is BaseProduct. It has no product type, extra
 * fields, hash or back-reference to its document.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Document
{
    public class DocumentHistoryProductDto
    {
        public ProductDto BaseProduct { get; set; }
        public long? BaseProductId { get; set; }
        public string Description { get; set; }
        public string Description2 { get; set; }
        public decimal? Discount { get; set; }
        public long DocumentId { get; set; }
        public decimal GrossPrice { get; set; }
        /// <summary>
        /// The discounted price is stored as given, not derived here from GrossPrice and Discount.
        /// </summary>
        public decimal GrossPriceWithDiscount { get; set; }
        public decimal GrossValue { get; set; }
        public int Id { get; set; }
        public decimal NetPrice { get; set; }
        public decimal NetPriceWithDiscount { get; set; }
        public decimal NetValue { get; set; }
        public string ProductCode { get; set; }
        public long? ProductId { get; set; }
        public string ProductName { get; set; }
        public UnitDto ProductUnit { get; set; }
        public decimal Quantity { get; set; }
        public long UnitOfMeasure { get; set; }
        public decimal Vat { get; set; }
        public decimal VatValue { get; set; }
    }
}
