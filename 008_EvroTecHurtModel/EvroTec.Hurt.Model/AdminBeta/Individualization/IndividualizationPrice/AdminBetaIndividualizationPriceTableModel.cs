/*
 * Describes one row of the individualization price table. No column sets CanOrder or a filter
 * property, and only Price and IndividualizationPriceMarkup link to the inline edit model.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Individualization.IndividualizationPrice;

public class AdminBetaIndividualizationPriceTableModel : AdminBetaObjectTableModelWithActions
{
    [FriendlyName("ID")]
    [AdminObjectTableColumn]
    public long Id { get; set; }

    [FriendlyName("Waluta")]
    [AdminObjectTableColumn]
    public string CurrencyName { get; set; }

    /// <summary>
    /// A string in the row, while the edit model holds the price as a decimal.
    /// </summary>
    [FriendlyName("Cena")]
    [AdminObjectTableColumn(InlineEditPropertyName = nameof(AdminBetaIndividualizationPriceObjectTableInlineEditModel.Price))]
    public string Price { get; set; }

    [FriendlyName("Typ narzutu")]
    [AdminObjectTableColumn(InlineEditPropertyName = nameof(AdminBetaIndividualizationPriceObjectTableInlineEditModel.IndividualizationPriceMarkup))]
    public string IndividualizationPriceMarkup { get; set; }
}
