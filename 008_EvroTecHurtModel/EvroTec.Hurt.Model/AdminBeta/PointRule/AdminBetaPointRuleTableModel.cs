/*
 * Defines the filter and row types for an admin table of point rules. The filter's RuleType and
 * ConditionType are strings taken from dictionaries at the given API paths. They link to the row's
 * RuleTypeDescription and Conditions display cells. The row also keeps a RuleType of System.Type
 * and a ConditionTypes string array, plus Active, Comment and AutoDisableReason, none of which has
 * a column attribute.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;

namespace EvroTec.Hurt.Model.AdminBeta.PointRule
{
    [FriendlyName("Reguły punktowe")]
    public class AdminBetaPointRuleTableFilter : AdminBetaObjectTableFilter
    {
        [FriendlyName("ID")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public int? Id { get; set; }

        /// <summary>
        /// IsActive, Comment and AutoDisableReason are filter criteria, but their row counterparts
        /// Active, Comment and AutoDisableReason carry no column attribute. As a result, no column
        /// names these criteria in FilterPropertyName.
        /// </summary>
        [FriendlyName("Aktywna")]
        [WymuszonyTypEdytora(EvroTec.Hurt.Model.Enums.TypEdytora.PoleBool)]
        public bool? IsActive { get; set; }

        [FriendlyName("Komentarz")]
        [WymuszonyTypEdytora(EvroTec.Hurt.Model.Enums.TypEdytora.PoleTekstowe)]
        public string Comment { get; set; }

        [FriendlyName("Powód automatycznego wyłączenia")]
        [WymuszonyTypEdytora(EvroTec.Hurt.Model.Enums.TypEdytora.PoleTekstowe)]
        public string AutoDisableReason { get; set; }

        [FriendlyName("Reguła")]
        [WymuszonyTypEdytora(EvroTec.Hurt.Model.Enums.TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/adminBeta/pointRuleTypes/dictionary")]
        public string RuleType { get; set; }

        [FriendlyName("Warunek")]
        [WymuszonyTypEdytora(EvroTec.Hurt.Model.Enums.TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/adminBeta/pointRuleConditionTypes/dictionary")]
        public string ConditionType { get; set; }
    }

    [FriendlyName("Reguły punktowe")]
    public class AdminBetaPointRuleTableModel : AdminBetaObjectTableModelWithActions
    {
        [FriendlyName("ID")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false, FilterPropertyName = nameof(AdminBetaPointRuleTableFilter.Id))]
        public int Id { get; set; }

        /// <summary>
        /// RuleOrder is the only column here with a DefaultSortDirection, which is set to
        /// Ascending, and it is hidden by default.
        /// </summary>
        [FriendlyName("Kolejność")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false, DefaultSortDirection = AdminBetaObjectTableSortDirection.Ascending)]
        public int RuleOrder { get; set; }

        public bool Active { get; set; }

        /// <summary>
        /// RuleTypeDescription and Conditions are the only columns marked IsRequired, and they use
        /// the PointRule and PointRuleConditions cell editors.
        /// </summary>
        [FriendlyName("Reguła")]
        [AdminObjectTableColumn(CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.PointRule, IsRequired = true, FilterPropertyName = nameof(AdminBetaPointRuleTableFilter.RuleType))]
        public AdminBetaObjectTablePointRuleDisplayCell RuleTypeDescription { get; set; }

        [FriendlyName("Warunki")]
        [AdminObjectTableColumn(CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.PointRuleConditions, IsRequired = true, FilterPropertyName = nameof(AdminBetaPointRuleTableFilter.ConditionType))]
        public AdminBetaObjectTablePointRuleConditionsDisplayCell Conditions { get; set; }

        public string Comment { get; set; }

        public string AutoDisableReason { get; set; }

        /// <summary>
        /// RuleType here is a System.Type while the filter's RuleType is a string. The filter links
        /// to RuleTypeDescription, not to this property.
        /// </summary>
        public Type RuleType { get; set; }

        public string[] ConditionTypes { get; set; }
    }
}
