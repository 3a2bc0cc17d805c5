/*
 * Declares the fields the admin basket rules table can be filtered by. Id and IsActive are
 * nullable so they can stay unset, and the text fields use PoleTekstowe. RuleType and
 * ConditionType use dictionary editors, each given its own API path.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.BasketRule
{

    [FriendlyName("Reguły koszyka")]
    public class AdminBetaBasketRuleTableFilter : AdminBetaObjectTableFilter
    {
        [FriendlyName("ID")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public int? Id { get; set; }

        [FriendlyName("Aktywna")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? IsActive { get; set; }

        [FriendlyName("Komentarz")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Comment { get; set; }

        [FriendlyName("Powód automatycznego wyłączenia")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string AutoDisableReason { get; set; }

        /// <summary>
        /// RuleType is a string here, while the row model's RuleType is a Type. The row's
        /// RuleTypeDescription column names this string property as its filter.
        /// </summary>
        [FriendlyName("Reguła")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/adminBeta/basketRuleTypes/dictionary")]
        public string RuleType { get; set; }

        [FriendlyName("Warunek")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/adminBeta/basketRuleConditionTypes/dictionary")]
        public string ConditionType { get; set; }
    }
}
