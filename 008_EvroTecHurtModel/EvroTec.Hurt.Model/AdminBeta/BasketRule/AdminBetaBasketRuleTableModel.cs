/*
 * Describes one row of the admin basket rules table. Only four properties carry
 * AdminObjectTableColumn: Id, RuleOrder, and two required cells whose dedicated cell types and
 * editors show the rule and its conditions. Active, Comment and AutoDisableReason have filter
 * fields but no column attribute here.
 */
using System;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.BasketRule
{

    [FriendlyName("Reguły koszyka")]
    public class AdminBetaBasketRuleTableModel : AdminBetaObjectTableModelWithActions
    {
        [FriendlyName("ID")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false, FilterPropertyName = "Id")]
        public int Id { get; set; }

        /// <summary>
        /// This column is hidden by default, yet it is the only property here that sets
        /// DefaultSortDirection, with the value Ascending.
        /// </summary>
        [FriendlyName("Kolejność")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false,
            DefaultSortDirection = AdminBetaObjectTableSortDirection.Ascending)]
        public int RuleOrder { get; set; }

        [FriendlyName("Reguła")]
        [AdminObjectTableColumn(CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.BasketRule,
            IsRequired = true, FilterPropertyName = "RuleType")]
        public AdminBetaObjectTableBasketRuleDisplayCell RuleTypeDescription { get; set; }

        [FriendlyName("Warunki")]
        [AdminObjectTableColumn(CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.BasketRuleConditions, 
            IsRequired = true, FilterPropertyName = "ConditionType")]
        public AdminBetaObjectTableBasketRuleConditionsDisplayCell Conditions { get; set; }

        public bool Active { get; set; }
        public string Comment { get; set; }
        public string AutoDisableReason { get; set; }
        /// <summary>
        /// This shares its name with the filter's string RuleType but is typed as Type.
        /// FilterPropertyName strings refer to the filter, not to this property.
        /// </summary>
        public Type RuleType { get; set; }
        public GrupaRegulyKoszyka RuleGroup { get; set; }
        public string[] ConditionTypes { get; set; }
    }
}
