/*
 * Holds the price and markup type an admin can edit in place in an individualization price row.
 * The price table model's Price and IndividualizationPriceMarkup columns point here with nameof.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Enums.Individualization;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Individualization.IndividualizationPrice;

public class AdminBetaIndividualizationPriceObjectTableInlineEditModel : AdminBetaObjectTableInlineEditModelBase
{
    [FriendlyName("Cena")]
    [WymuszonyTypEdytora(TypEdytora.Liczba)]
    public decimal Price { get; set; }

    [FriendlyName("Typ narzutu")]
    [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
    [SlownikZEnuma(typeof(IndividualizationPriceMarkup))]
    public IndividualizationPriceMarkup IndividualizationPriceMarkup { get; set; }
}
