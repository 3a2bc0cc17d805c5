/*
 * Table cell holding the array of point rule condition rows.
 */
namespace EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable
{
    public class AdminBetaObjectTablePointRuleConditionsDisplayCell
    {
        public AdminBetaObjectTablePointRuleConditionItem[] Conditions { get; set; }
    }
}
