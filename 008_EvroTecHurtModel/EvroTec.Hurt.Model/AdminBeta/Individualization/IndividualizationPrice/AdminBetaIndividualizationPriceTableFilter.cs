/*
 * Defines the criteria for the individualization price table. These are a currency id picked from
 * the currency dictionary endpoint and a markup type from the IndividualizationPriceMarkup enum,
 * and both are nullable, so either can be left out.
 */
using Newtonsoft.Json;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Enums.Individualization;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Individualization.IndividualizationPrice;

public class AdminBetaIndividualizationPriceTableFilter : AdminBetaObjectTableFilter
{
    [FriendlyName("Waluta")]
    [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
    [PobieranieSlownikaApi(path: "/api3/currency/dictionary")]
    public long? CurrencyId { get; set; }

    [FriendlyName("Typ narzutu")]
    [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
    [SlownikZEnuma(typeof(IndividualizationPriceMarkup))]
    public IndividualizationPriceMarkup? IndividualizationPriceMarkup { get; set; }
}
