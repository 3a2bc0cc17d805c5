/*
 * Carries prices for one unit ready for display. It holds the net and gross prices and their
 * pre-discount values as WartoscLiczbowa, their description texts, the unit name, and the same
 * price value type settings as ProductPriceForUnitControlConfig.
 */
using EvroTec.Hurt.Model.Enums.Price;
using EvroTec.Hurt.Model.TypeConverter;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Product.Preview
{
    public class ProductPriceForUnitPreview
    {
        public PriceValueType[] PriceValueTypes { get; set; }
        public PriceValueType PriceValueTypesOrder { get; set; }
        public string UnitName { get; set; }
        public WartoscLiczbowa NettoPrice { get; set; }
        public WartoscLiczbowa GrossPrice { get; set; }
        public WartoscLiczbowa NettoPriceBeforeDiscount { get; set; }
        public WartoscLiczbowa GrossPriceBeforeDiscount { get; set; }
        public string NettoPriceDescription { get; set; }
        public string GrossPriceDescription { get; set; }
    }
}
