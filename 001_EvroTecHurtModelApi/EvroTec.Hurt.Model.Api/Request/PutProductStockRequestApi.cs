namespace EvroTec.Hurt.Model.Api.Request
{
    /// <summary>
    /// Quantity is a non-nullable decimal, so an omitted value reads as 0.
    /// </summary>
    public class PutProductStockRequestApi
    {
        /// <summary>
        /// Quantity of the product in the warehouse.
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// Symbol of the warehouse.
        /// </summary>
        public string WarehouseSymbol { get; set; }
    }
}
