/*
 * Carries one product offered in a form field: ID, name, EAN, SKU, photo, and three prices held as
 * strings rather than numbers.
 */
namespace EvroTec.Hurt.Model.Api.Form
{
    public class FormTemplateFieldProductApi
    {
        public long Id { get; set; }

        public string Name { get; set; }

        public string Ean { get; set; }

        public string Photo { get; set; }

        public string Sku { get; set; }

        public string RetailPriceNetWithCurrency { get; set; }

        public string RetailPriceGrossWithCurrency { get; set; }

        public string PriceAfterDiscountNetWithCurrency { get; set; }
    }
}
