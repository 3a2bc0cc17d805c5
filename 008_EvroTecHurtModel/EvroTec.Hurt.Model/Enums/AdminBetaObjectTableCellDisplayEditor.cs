/*
 * Cell editors that an admin beta table can use to render a value. Values are implicit, from
 * Default at 0 to Client at 16, so reordering the members renumbers them.
 */
namespace EvroTec.Hurt.Model.Enums
{
    public enum AdminBetaObjectTableCellDisplayEditor
    {
        Default,
        RowActions,
        Bool,
        DictionarySubtable,
        DocumentStatus,
        Image,
        ArraySubtable,
        NewsletterCampaignState,
        AmountValue,
        SettingValue,
        BasketRule,
        BasketRuleConditions,
        PointRule,
        PointRuleConditions,
        RawHtml,
        FilledFormTemplateResponseDaysLeft,
        Client
    }
}
