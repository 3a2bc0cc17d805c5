/*
 * Names a price level with an optional currency id and a flag for getting prices from the ERP.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Price
{
    public class PriceLevelDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public long? CurrencyId { get; set; }
        public bool GetPricesFromErp { get; set; }
    }
}
