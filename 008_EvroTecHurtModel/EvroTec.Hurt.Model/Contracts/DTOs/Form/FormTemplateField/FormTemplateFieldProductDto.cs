/*
 * A product as offered in a form field: its id, name, EAN, photo and SKU, plus optional net and
 * gross retail prices and a discounted net price with its currency.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Form.FormTemplateField;

public class FormTemplateFieldProductDto
{
    public long Id { get; set; }

    public string Name { get; set; }
    public string Ean { get; set; }
    public string Photo { get; set; }
    public string Sku { get; set; }

    public decimal? RetailPriceNet { get; set; }
    public decimal? RetailPriceGross { get; set; }
    public decimal? PriceAfterDiscountNet { get; set; }
    public CurrencyDto Currency { get; set; }
}
