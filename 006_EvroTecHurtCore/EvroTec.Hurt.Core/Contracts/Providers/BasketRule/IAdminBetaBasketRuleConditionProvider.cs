/*
 * Declares the contract for admin basket rule conditions. It lists the available condition kinds,
 * looks one up by its Type, and supplies a filtered dictionary of condition types. It also reads,
 * creates, updates and deletes stored conditions.
 */
using EvroTec.Hurt.Model.AdminBeta.BasketRule;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Model.Moduly;

namespace EvroTec.Hurt.Core.Contracts.Providers.BasketRule
{
    public interface IAdminBetaBasketRuleConditionProvider
    {
        AdminBetaDynamicBasketRuleCondition[] GetDynamicBasketRuleConditions();

        /// <summary>
        /// The condition kind is identified by its System.Type, not by an id.
        /// </summary>
        AdminBetaDynamicBasketRuleCondition GetDynamicBasketRuleCondition(Type conditionType);

        Dictionary<string, string> GetBasketRuleConditionTypesDictionary(List<string> keyFilter, string valueFilter);

        /// <summary>
        /// Needs both the rule id and the condition id.
        /// </summary>
        WarunekRegulyKoszykaBaza GetConditionById(int basketRuleId, int conditionId);

        /// <summary>
        /// Returns the int of the created condition, and update and delete then work by condition.
        /// </summary>
        int CreateCondition(WarunekRegulyKoszykaBaza condition);

        void UpdateCondition(WarunekRegulyKoszykaBaza condition);

        void DeleteCondition(int conditionId);
    }
}
