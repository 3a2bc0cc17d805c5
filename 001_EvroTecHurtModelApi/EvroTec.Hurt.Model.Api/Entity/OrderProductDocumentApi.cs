/*
 * Describes one product line of an order: identifiers, name, unit, quantity, and net, gross and
 * VAT prices and values, all as decimals.
 */
namespace EvroTec.Hurt.Model.Api.Entity
{
    public class OrderProductDocumentApi
    {
        public string Comments { get; set; }
        public string Ean { get; set; }
        public decimal GrossPrice { get; set; }
        public decimal GrossValue { get; set; }
        public long Id { get; set; }
        public string Name { get; set; }
        public decimal NetPrice { get; set; }
        public decimal NetValue { get; set; }
        /// <summary>
        /// Nullable, unlike Id, so a line may carry no ProductId value.
        /// </summary>
        public long? ProductId { get; set; }
        public decimal Quantity { get; set; }
        public string Sku { get; set; }
        public string UnitName { get; set; }
        public decimal VatRate { get; set; }
        public decimal VatValue { get; set; }
    }
}
