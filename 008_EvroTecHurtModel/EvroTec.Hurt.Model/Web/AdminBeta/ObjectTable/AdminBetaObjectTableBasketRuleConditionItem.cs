/*
 * Display row for one condition inside a basket rule cell, with its id, texts, on flag and
 * ready-made edit and delete URLs.
 */
namespace EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable
{
    public class AdminBetaObjectTableBasketRuleConditionItem
    {
        public int Id { get; set; }
        public string FriendlyName { get; set; }
        public string FriendlyDescription { get; set; }
        public string Comment { get; set; }
        public string AutoDisableReason { get; set; }
        public bool Active { get; set; }

        public string EditUrl { get; set; }

        public string DeleteUrl { get; set; }
    }
}
