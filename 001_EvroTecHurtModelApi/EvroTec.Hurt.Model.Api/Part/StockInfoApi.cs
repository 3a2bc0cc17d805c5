namespace EvroTec.Hurt.Model.Api.Part
{
    /// <summary>
    /// Information about the product and its quantity
    /// </summary>
    public class StockInfoApi
    {
        /// <summary>
        /// Produkt Ean 
        /// </summary>
        public string Ean { get; set; }

        /// <summary>
        /// Quantity of product in all warehouses in one unit.
        /// </summary>
        public decimal Quantity { get; set; }
    }
}
