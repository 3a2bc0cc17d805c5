/*
 * Table cell holding the array of condition rows for one rule.
 */
namespace EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable
{
    public class AdminBetaObjectTableBasketRuleConditionsDisplayCell
    {
        public AdminBetaObjectTableBasketRuleConditionItem[] Conditions { get; set; }
    }
}
