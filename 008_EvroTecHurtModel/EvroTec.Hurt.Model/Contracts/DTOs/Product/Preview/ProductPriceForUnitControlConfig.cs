/*
 * Configures a per-unit price control: the price value types to show, a PriceValueTypesOrder
 * value, the price kind, an optional price level, a display name and the unit id.
 */
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Enums.Price;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Product.Preview
{
    public class ProductPriceForUnitControlConfig
    {
        public PriceValueType[] PriceValueTypes { get; set; }
        public PriceValueType PriceValueTypesOrder { get; set; }
        public RodzajCeny PriceType { get; set; }
        public int? PriceLevel { get; set; }
        public string PriceName { get; set; }
        public long UnitId { get; set; }
    }
}
